using UnityEngine;
using System.Collections;

namespace Сircus
{
    /// <summary>
    /// итем, который надо отдать своему клоуну
    /// </summary>
    public class C_Item : MonoBehaviour
    {
        /// <summary>
        /// свой клоун
        /// </summary>
        public C_Pers mc_pers;
        /// <summary>
        /// отдан ли клоуну
        /// </summary>
        public bool m_isSet;
        /// <summary>
        /// на каком расстоянии от клоуна итем ему отдается
        /// </summary>
        public float m_distance = 0.5f;

        /// <summary>
        /// место, масштаб и порядок итема
        /// </summary>
        private Vector3 m_homePos;
        private Vector3 m_homeScale;
        private int m_sortingOrder;

        private SpriteRenderer mc_sprite;

        void Awake()
        {
            m_homePos = transform.position;
            m_homeScale = transform.localScale;
            mc_sprite = GetComponent<SpriteRenderer>();
            m_sortingOrder = mc_sprite.sortingOrder;
        }

        /// <summary>
        /// начало раунда
        /// </summary>
        public void f_OnStart()
        {
            m_isSet = false;
            gameObject.SetActive(false);
            f_Reset(m_homePos);
        }

        /// <summary>
        /// итем вылетает из BOX и идет на свое место
        /// </summary>
        public void f_Init(Transform _point)
        {
            gameObject.SetActive(true);
            transform.position = _point.position;
            StartCoroutine("f_ToHome");
        }

        /// <summary>
        /// отпустили итем: у своего клоуна он остается на нем, иначе возвращается
        /// </summary>
        public bool f_SetOnPers()
        {
            m_isSet = Vector3.Distance(transform.position, mc_pers.transform.position) < m_distance;
            f_Reset(m_isSet ? mc_pers.transform.position : m_homePos);
            return m_isSet;
        }

        private void f_Reset(Vector3 _pos)
        {
            transform.position = _pos;
            transform.localScale = m_homeScale;
            mc_sprite.sortingOrder = m_sortingOrder;
        }

        IEnumerator f_ToHome()
        {
            while (Vector3.Distance(transform.position, m_homePos) > .05f)
            {
                transform.position = Vector3.MoveTowards(transform.position, m_homePos, Time.deltaTime * 0.5f);
                yield return null;
            }
            transform.position = m_homePos;
        }
    }
}
