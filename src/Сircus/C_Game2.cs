/*
 * Handles input for the second screen while the menu location is Game2. A tap on a "buttons"
 * collider plays a one-shot sound, stops sound and goes back. A tap on a "buttonPers" collider
 * passes that collider's C_Buttons type to C_Menu.f_Click. f_Init either starts the menu's banner
 * coroutine once and delays the scene sound by one second, or plays the scene sound at once.
 */
using UnityEngine;

namespace Сircus
{
    public class C_Game2 : MonoBehaviour
    {

        /// <summary>
        /// луч от камеры к BOX
        /// </summary>
        private Ray m_ray;

        /// <summary>
        /// точка касания об BOX
        /// </summary>
        private RaycastHit m_raycast;

        /// <summary>
        /// мэг камера акказистов
        /// </summary>
        public Camera m_MainCamera;

        static public C_Game2 instance
        {
            get;
            private set;
        }

        void Awake()
        {
            instance = this;
        }

        void Update()
        {

            if (C_Menu.m_typeLocation == C_Enums.me_typeLocation.Game2)
            {

                //касания на кнопки стрелки
                if (Input.GetMouseButtonDown(0))
                {
                    m_ray = m_MainCamera.ScreenPointToRay(Input.mousePosition);
                    if (Physics.Raycast(m_ray, out m_raycast, 100) && m_raycast.collider.tag == "buttons")
                    {
                        C_Sound.instance.f_PlayAction3(23);
                        // PlaySoundScene sets mh_audioAction3 to loop, so loop is turned off after
                        // this click sound starts.
                        C_Sound.instance.mh_audioAction3.loop = false;

                        C_Sound.instance.f_StopSound();
                        C_Menu.instance.f_Click(C_Enums.me_ButtonType.Back);
                        // Time.time counts seconds since the app started, so the rating dialogue
                        // is offered only on a back press more than 60 seconds into the session,
                        // e.g. at 75 seconds but not at 40.
                        if (Time.time > 60f)
                        {
                            RateMePlugin.RateMeModule.Instance.ShowDialogue(true);
                        }
                    }
                }
                //конец касания кнопки стрелки

                //нажата кнопка ESC
                if (Input.GetKeyDown(KeyCode.Escape))
                {

                }

                //касания на кнопки для запуска игры
                if (Input.GetMouseButtonDown(0))
                {
                    m_ray = m_MainCamera.ScreenPointToRay(Input.mousePosition);
                    if (Physics.Raycast(m_ray, out m_raycast, 100) && m_raycast.collider.tag == "buttonPers")
                    {
                        C_Menu.instance.f_Click(m_raycast.collider.GetComponent<C_Buttons>().m_ButtonType);
                        C_Sound.instance.f_PlayAction3(23);
                        C_Sound.instance.mh_audioAction3.loop = false;
                    }
                }

            }

        }

        /// <summary>
        /// инит
        /// </summary>
        public void f_Init()
        {
            if (C_Menu.m_typeLocation == C_Enums.me_typeLocation.Game2)
            {
                if (C_Menu.instance.m_ShowBanner)
                {
                    // The flag is cleared before the banner starts, so the banner shows only on
                    // the first f_Init after m_ShowBanner has been set.
                    C_Menu.instance.m_ShowBanner = false;
                    C_Menu.instance.StartCoroutine("f_ShowBanner");
                    // Invoke by name runs PlaySoundScene on this component one second later.
                    Invoke("PlaySoundScene", 1f);
                }
                else
                {
                    PlaySoundScene();
                }
            }
        }
        private void PlaySoundScene()
        {
            C_Sound.instance.f_PlayAction3(22);
            C_Sound.instance.mh_audioAction3.loop = true;
            C_Sound.instance.f_PlayAction(3);
        }
    }
}
