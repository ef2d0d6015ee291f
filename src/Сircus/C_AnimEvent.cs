/*
 * Swaps two sets of scene objects in one call, probably from an animation event given the class
 * name: f_Inactive hides the three plain objects and shows the five Orig objects.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Сircus
{
    public class C_AnimEvent : MonoBehaviour
    {
        public GameObject mh_bear;
        public GameObject mh_dino;
        public GameObject mh_box;
        public GameObject mh_bearOrig;
        public GameObject mh_dinoOrig;
        public GameObject mh_boxOrig;
        public GameObject mh_kotOrig;
        public GameObject mh_zayOrig;

        public List<GameObject> ml_clown = new List<GameObject>();

        void Start()
        {
        }

        void Update()
        {
        }

        /// <summary>
        /// Every one of these eight fields must be assigned in the Inspector; the first one left
        /// empty stops the call with an exception and leaves the swap half done.
        /// </summary>
        public void f_Inactive()
        {
            mh_bear.SetActive(false);
            mh_dino.SetActive(false);
            mh_box.SetActive(false);

            mh_bearOrig.SetActive(true);
            mh_dinoOrig.SetActive(true);
            mh_boxOrig.SetActive(true);
            mh_kotOrig.SetActive(true);
            mh_zayOrig.SetActive(true);
        }

        public void f_InactiveClown()
        {
        }
    }
}
