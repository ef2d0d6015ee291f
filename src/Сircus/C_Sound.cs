using UnityEngine;
using System.Collections.Generic;

namespace Сircus
{
    /// <summary>
    /// звуки игры
    /// </summary>
    public class C_Sound : MonoBehaviour
    {
        /// <summary>
        /// источники звука
        /// </summary>
        public AudioSource mh_audioAction;
        public AudioSource mh_audioAction2;
        public AudioSource mh_audioAction3;

        /// <summary>
        /// звуки по номерам
        /// </summary>
        public List<AudioClip> ml_clips = new List<AudioClip>();

        static public C_Sound instance
        {
            get;
            private set;
        }

        void Awake()
        {
            instance = this;
        }

        public void f_PlayAction(int _num)
        {
            f_Play(mh_audioAction, _num);
        }

        public void f_PlayAction2(int _num)
        {
            f_Play(mh_audioAction2, _num);
        }

        public void f_PlayAction3(int _num)
        {
            f_Play(mh_audioAction3, _num);
        }

        /// <summary>
        /// остановить все звуки
        /// </summary>
        public void f_StopSound()
        {
            mh_audioAction.Stop();
            mh_audioAction2.Stop();
            mh_audioAction3.Stop();
        }

        private void f_Play(AudioSource _source, int _num)
        {
            _source.clip = ml_clips[_num];
            _source.Play();
        }
    }
}
