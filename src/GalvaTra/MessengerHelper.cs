/*
 * Keeps the GameObject holding this component alive across scene loads by marking it
 * DontDestroyOnLoad in Awake.
 */
namespace GalvaTra
{
    using System;
    using UnityEngine;

    public sealed class MessengerHelper : MonoBehaviour
    {
        private void Awake()
        {
            UnityEngine.Object.DontDestroyOnLoad(base.gameObject);
        }

        public void OnLevelWasLoaded(int unused)
        {
        }
    }
}
