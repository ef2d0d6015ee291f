using UnityEngine;

namespace Сircus
{
    /// <summary>
    /// клоун
    /// </summary>
    public class C_Pers : MonoBehaviour
    {
        /// <summary>
        /// где клоун ждет до начала раунда
        /// </summary>
        public Transform m_startPos;
        /// <summary>
        /// место клоуна на сцене
        /// </summary>
        public Vector3 m_endPos;
        /// <summary>
        /// аниматор клоуна
        /// </summary>
        public Animator m_anim;

        void Awake()
        {
            m_endPos = transform.position;
            m_anim = GetComponent<Animator>();
        }
    }
}
