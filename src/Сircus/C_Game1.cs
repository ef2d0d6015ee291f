/*
 * Runs the first mini-game, in which items are dragged onto characters. f_Init resets the box
 * contents, the items and the characters, then starts walk_box. That coroutine walks mh_grand in,
 * zooms the camera, runs each character to its end point, sets the items up at m_poinItem, and
 * finally clears m_isAnim and starts a repeating hint. Update handles input only in the Game1
 * location: a tap on a "buttons" collider goes back, a tap on an "item" picks it up to follow the
 * pointer, and release tries to attach it. Once every item is set, the game moves on to Game2.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

namespace Сircus
{
    /// <summary>
    /// игра 1
    /// </summary>
    public class C_Game1 : MonoBehaviour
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
        /// гранд из BOX
        /// </summary>
        public Transform mh_grand;
        /// <summary>
        /// аниматор гранда
        /// </summary>
        private Animator m_animGrand;

        /// <summary>
        /// левая точка 
        /// </summary>
        public Transform m_left;
        /// <summary>
        /// централхная точка
        /// </summary>
        public Transform m_center;

        /// <summary>
        /// позиция для итемов
        /// </summary>
        public Transform m_poinItem;
        /// <summary>
        /// в отдельности - /в целом итемы
        /// </summary>
        public List<C_Item> ml_items = new List<C_Item>();
        /// <summary>
        /// итемы в ящике
        /// </summary>
        public List<GameObject> ml_itemInBox = new List<GameObject>();


        /// <summary>
        /// выбранный итем
        /// </summary>
        private C_Item m_item;

        /// <summary>
        /// в отдельности - в целом персонажи
        /// </summary>
        public List<C_Pers> ml_pers = new List<C_Pers>();

        /// <summary>
        /// BOX
        /// </summary>
        public Transform mh_box;

        /// <summary>
        /// облако
        /// </summary>
        public GameObject mp_oblako;

        /// <summary>
        /// облако
        /// </summary>
        private GameObject m_oblakoHint;
        /// <summary>
        /// элемент подсказка
        /// </summary>
        private GameObject m_itemHint;

        /// <summary>
        /// мэг камера акказистов
        /// </summary>
        public Camera m_MainCamera;

        /// <summary>
        /// идет ли анимация 
        /// </summary>
        private bool m_isAnim;

        /// <summary>
        /// аниматор камеры
        /// </summary>
        public Animator m_cameraAnim;


        /// <summary>
        /// Assigned in Awake, so if several C_Game1 objects exist, the last one to wake is the one
        /// other code reaches.
        /// </summary>
        static public C_Game1 instance
        {
            get;
            private set;
        }

        void Awake()
        {
            instance = this;
        }

        void Start()
        {
        }

        void Update()
        {

            // All input is ignored outside Game1, so this component can stay enabled while other
            // locations are active.
            if (C_Menu.m_typeLocation == C_Enums.me_typeLocation.Game1)
            {

                //касания на кнопки
                if (Input.GetMouseButtonDown(0))
                {
                    m_ray = m_MainCamera.ScreenPointToRay(Input.mousePosition);
                    // The back button is ignored during the intro. Otherwise sound, every
                    // coroutine on this object (intro, character runs and hints) and the mh_grand
                    // animator flags are stopped, and an open hint cloud is destroyed before
                    // leaving.
                    if (Physics.Raycast(m_ray, out m_raycast, 100) && m_raycast.collider.tag == "buttons" && !m_isAnim)
                    {
                        C_Sound.instance.f_StopSound();
                        StopAllCoroutines();
                        m_animGrand.SetBool("walk_box", false);
                        m_animGrand.SetBool("put_box", false);

                        if (m_oblakoHint != null)
                        {
                            Destroy(m_oblakoHint);
                        }
                        C_Menu.instance.f_Click(C_Enums.me_ButtonType.Back);
                    }
                }                

                //нажата кнопка ESC
                if (Input.GetKeyDown(KeyCode.Escape) && !m_isAnim)
                {

                }

                //касания на элементы для перемещения
                if (Input.GetMouseButtonDown(0))
                {
                    m_ray = m_MainCamera.ScreenPointToRay(Input.mousePosition);
                    // Unlike the back button, picking an item is not blocked by m_isAnim.
                    if (Physics.Raycast(m_ray, out m_raycast, 100) && m_raycast.collider.tag == "item")
                    {
                        m_item = m_raycast.collider.GetComponent<C_Item>();
                    }
                }

                //проверка на перемещение элемента
                Vector3 _pos;
                // Each frame the held item follows the pointer in x and y while keeping its own z;
                // it is drawn at scale 2 and sorting order 100 so it appears above the scene.
                // Items that are already set are not moved.
                if (m_item != null && !m_item.m_isSet)
                {
                    _pos = m_MainCamera.ScreenToWorldPoint(Input.mousePosition);
                    m_item.transform.position = new Vector3(_pos.x, _pos.y, m_item.transform.position.z);
                    m_item.transform.localScale = new Vector3(2f, 2f, 2f);
                    m_item.transform.GetComponent<SpriteRenderer>().sortingOrder = 100;
                }

                if (Input.GetMouseButtonUp(0))
                {
                    // f_SetOnPers decides whether the drop counts; only a successful drop triggers
                    // the check over all items.
                    if (m_item != null && m_item.f_SetOnPers())
                    {
                        bool _all = true;
                        for (int i = 0; i < ml_items.Count; i++)
                        {
                            if (!ml_items[i].m_isSet)
                            {
                                _all = false;
                            }
                        }

                        if (_all)//все элементы угаданы
                        {
                            if (m_oblakoHint != null)//если подсказка не закончила вывод
                            {
                                Destroy(m_oblakoHint);
                            }
                            // Stopping by name ends the hint loop that was started with the same
                            // string. For example, with three items the third successful drop ends
                            // up here and switches to Game2.
                            StopCoroutine("ShowHint");
                            C_Sound.instance.f_PlayAction(2);
                            C_Menu.instance.f_Click(C_Enums.me_ButtonType.Game2);
                        }
                    }
                    // The selection is cleared on every release, successful or not, so each drag
                    // begins with a fresh press on an item.
                    m_item = null;
                }
            }
        }

        /// <summary>
        /// инит
        /// </summary>
        public void f_Init()
        {
            // Does nothing unless the menu location is already Game1, so the location must be set
            // before this call.
            if (C_Menu.m_typeLocation == C_Enums.me_typeLocation.Game1)
            {
                // Stays true until walk_box finishes, which blocks the back button for the whole
                // intro.
                m_isAnim = true;
                for (int i = 0; i < ml_itemInBox.Count; i++)
                {
                    ml_itemInBox[i].SetActive(true);
                }

                for (int i = 0; i < ml_items.Count; i++)
                {
                    ml_items[i].f_OnStart();
                }


                for (int i = 0; i < ml_pers.Count; i++)
                {
                    ml_pers[i].transform.position = ml_pers[i].m_startPos.position;
                    ml_pers[i].m_anim.SetBool("run", false);
                }

                // Cached here and used later by walk_box and by the back-button branch in Update.
                m_animGrand = mh_grand.GetComponent<Animator>();
                m_animGrand.SetBool("walk_box", true);

                //анимация входа
                C_Sound.instance.f_PlayAction2(25);
                // Started by string name; the back button cancels this whole chain through
                // StopAllCoroutines.
                StartCoroutine("walk_box");
            }

        }


        /// <summary>
        /// анимация входа BOXа
        /// </summary>
        IEnumerator walk_box()
        {
            mh_grand.position = m_left.position;
            // Moves at 0.5 units per second until it is within 0.05 of the centre, then snaps
            // exactly onto it; a 2-unit gap takes about 4 seconds.
            while (Vector3.Distance(mh_grand.position, m_center.position) > .05f)
            {
                mh_grand.position = Vector3.MoveTowards(mh_grand.position, m_center.position, Time.deltaTime * 0.5f);
                yield return null;
            }
            C_Sound.instance.f_PlayAction2(3);

            mh_grand.position = m_center.position;
            m_animGrand.SetBool("walk_box", false);
            m_animGrand.SetBool("put_box", true);

            //ждем, пока анимация отработает
            yield return new WaitForSeconds(0.5f);
            m_animGrand.SetBool("put_box", false);



            m_cameraAnim.SetBool("zoom", true);
            C_Sound.instance.f_PlayAction(1);//веселый клоун

            //ждем, пока BOX закроется
            yield return new WaitForSeconds(3.5f);

            //start анимация перемещения клоуна
            for (int i = 0; i < ml_pers.Count; i++)
            {
                // Starts one run_pers coroutine per character, so all characters move at the same
                // time and this coroutine carries on without waiting for them.
                StartCoroutine("run_pers", ml_pers[i]);
            }
            //end анимация перемещения клоуна

            //открытие BOX
            C_Sound.instance.f_PlayAction2(2);

            //уменьшение и перемещение обьектов 
            for (int i = 0; i < ml_items.Count; i++)
            {
                ml_items[i].f_Init(m_poinItem);
            }

            // Hiding the objects drawn inside the box at the same moment the items are set up
            // replaces the box contents with the draggable items.
            for (int i = 0; i < ml_itemInBox.Count; i++)
            {
                ml_itemInBox[i].SetActive(false);
            }

            m_cameraAnim.SetBool("zoom", false);
            m_animGrand.SetBool("endtalk", true);


            //ждем, пока оживвет камера
            yield return new WaitForSeconds(3f);

            // Input and hints start only after about 7 seconds of fixed waits plus the walk-in
            // time.
            m_isAnim = false;
            StartCoroutine("ShowHint");
        }

        /// <summary>
        /// анимация перемещения клоуна
        /// </summary>
        /// <param name="_pers">Клоун</param>
        /// <returns>null</returns>
        IEnumerator run_pers(C_Pers _pers)
        {
            _pers.m_anim.SetBool("run", true);
            // Uses the same 0.5 units per second approach as walk_box, here towards the
            // character's m_endPos, and ends with an exact snap.
            while (Vector3.Distance(_pers.transform.position, _pers.m_endPos) > .05f)
            {
                _pers.transform.position = Vector3.MoveTowards(_pers.transform.position, _pers.m_endPos, Time.deltaTime * 0.5f);
                yield return null;
            }
            _pers.transform.position = _pers.m_endPos;
            _pers.m_anim.SetBool("run", false);
        }

        /// <summary>
        /// вывод подсказок для клоунов
        /// </summary>
        /// <returns>null</returns>
        IEnumerator ShowHint()
        {
            // Each round waits 1 second, shows the cloud, waits 0.5 seconds and shows the item for
            // 1.8 seconds, then restarts itself, so a hint repeats about every 3.3 seconds until
            // it is stopped by name.
            yield return new WaitForSeconds(1f);

            if (m_oblakoHint != null)
            {
                Destroy(m_oblakoHint);
            }
            C_Item _itPos = null;
            bool _find = true;
            // Picks random items again until it finds one that is not set. With no unset item this
            // loop would not end, so the hint must be stopped before the last item is placed, as
            // Update does when it detects completion.
            while (_find)//ищем случайный итем, который не передвигается
            {
                _find = false;
                _itPos = ml_items[Random.Range(0, ml_items.Count)];
                if (_itPos.m_isSet)
                {
                    _find = true;
                }
            }

            //создаем облачко
            C_Sound.instance.f_PlayAction2(24);//Привет!!

            m_oblakoHint = Instantiate(mp_oblako, Vector3.zero, Quaternion.identity) as GameObject;
            m_oblakoHint.transform.localScale = new Vector3(0.1f, 0.1f, 1f);
            // Places the cloud 0.2 units left of and 0.8 units above the item's mc_pers character,
            // at z 1.
            m_oblakoHint.transform.position = new Vector3(_itPos.mc_pers.transform.position.x - 0.2f, _itPos.mc_pers.transform.position.y + 0.8f, 1);

            yield return new WaitForSeconds(.5f);

            //создаем элемент
            m_itemHint = Instantiate(_itPos.gameObject, Vector3.zero, Quaternion.identity) as GameObject;
            m_itemHint.transform.parent = m_oblakoHint.transform.FindChild("baloon_0");
            m_itemHint.transform.localScale = new Vector3(0.2f, 0.2f, 1f);
            m_itemHint.transform.localPosition = Vector3.zero;
            m_itemHint.GetComponent<SpriteRenderer>().sortingOrder = 105;
            // Removing the tag keeps the copy out of Update's "item" pick, and sorting order 105
            // draws it above a dragged item at 100.
            m_itemHint.tag = "Untagged";//подсказку нельзя взять как итем
            m_itemHint.SetActive(true);

            yield return new WaitForSeconds(1.8f);

            Destroy(m_itemHint);
            // Only the item copy is destroyed here; the cloud stays until the next round or
            // completion destroys it.
            StartCoroutine("ShowHint");
        }
    }
}
