using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using FenveFen;

namespace Сircus
{
    /// <summary>
    /// меню и переходы между играми
    /// </summary>
    public class C_Menu : MonoBehaviour
    {
        /// <summary>
        /// где щас располагается игрок
        /// </summary>
        static public C_Enums.me_typeLocation m_typeLocation = C_Enums.me_typeLocation.Menu;

        /// <summary>
        /// луч от камеры к кнопке
        /// </summary>
        private Ray m_ray;
        /// <summary>
        /// точка касания об кнопку
        /// </summary>
        private RaycastHit m_raycast;

        /// <summary>
        /// камера меню
        /// </summary>
        public Camera m_MainCamera;

        /// <summary>
        /// показать баннер при первом входе в игру 2
        /// </summary>
        public bool m_ShowBanner = true;
        /// <summary>
        /// сколько секунд виден баннер
        /// </summary>
        public float m_bannerTime = 5f;
        /// <summary>
        /// id баннеров
        /// </summary>
        public List<string> ml_bannerIds = new List<string>();

        /// <summary>
        /// реклама
        /// </summary>
        private IHomeAdsProvider m_ads;

        static public C_Menu instance
        {
            get;
            private set;
        }

        void Awake()
        {
            instance = this;
            m_typeLocation = C_Enums.me_typeLocation.Menu;

            m_ads = new HomeAdsProvider();
            m_ads.OnMessageLogged += (_message, _error) => Debug.Log(_message);
            m_ads.SetHomeAdsIDs(ProviderParams.HOMEADS_BANNER_ID, ml_bannerIds.ToArray());
            m_ads.Init(true, true, true, new Dictionary<ProviderParams, string> { { ProviderParams.HOMEADS_BANNER_ID, ml_bannerIds[0] } });
        }

        void Update()
        {
            if (m_typeLocation == C_Enums.me_typeLocation.Menu && Input.GetMouseButtonDown(0))
            {
                m_ray = m_MainCamera.ScreenPointToRay(Input.mousePosition);
                if (Physics.Raycast(m_ray, out m_raycast, 100) && m_raycast.collider.tag == "buttons")
                {
                    f_Click(m_raycast.collider.GetComponent<C_Buttons>().f_Click());
                }
            }
        }

        /// <summary>
        /// нажата кнопка
        /// </summary>
        public void f_Click(C_Enums.me_ButtonType _type)
        {
            switch (_type)
            {
                case C_Enums.me_ButtonType.Back:
                case C_Enums.me_ButtonType.MainMenu:
                    m_typeLocation = C_Enums.me_typeLocation.Menu;
                    break;
                case C_Enums.me_ButtonType.Game1:
                    m_typeLocation = C_Enums.me_typeLocation.Game1;
                    C_Game1.instance.f_Init();
                    break;
                case C_Enums.me_ButtonType.Game2:
                    m_typeLocation = C_Enums.me_typeLocation.Game2;
                    C_Game2.instance.f_Init();
                    break;
            }
        }

        /// <summary>
        /// показ баннера на время
        /// </summary>
        IEnumerator f_ShowBanner()
        {
            m_ads.ShowBannerAd(true);
            yield return new WaitForSeconds(m_bannerTime);
            m_ads.ShowBannerAd(false);
        }
    }
}
