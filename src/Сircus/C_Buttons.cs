/*
 * Reports the configured button type on f_Click and gives brief press feedback. f_Scale shrinks
 * the object by 0.05 on x and y, waits 0.13 seconds, then restores the scale stored in Start.
 * Because it restores that stored scale and not the scale before the press, rapid clicks do not
 * make the shrink add up.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Сircus
{

    public class C_Buttons : MonoBehaviour
    {

        private Vector3 m_startScale;


        public C_Enums.me_ButtonType m_ButtonType;
        // Use this for initialization
        void Start()
        {
            m_startScale = transform.localScale;
        }

        // Update is called once per frame
        void Update()
        {

        }

        public C_Enums.me_ButtonType f_Click()
        {
            StartCoroutine("f_Scale");
            return m_ButtonType;
        }

        IEnumerator f_Scale()
        {
            transform.localScale = new Vector3(transform.localScale.x - 0.05f, transform.localScale.y - 0.05f, 1f);
            yield return new WaitForSeconds(0.13f);
            transform.localScale = m_startScale;
        }



    }
}
