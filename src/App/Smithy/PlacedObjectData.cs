/*
 * Holds one placed object's saved state: transform, text fields, flags and two enum settings
 * parsed from strings, plus a GameObject link set later by SetLinkedObject.
 */
using System;
using UnityEngine;
using Ionic.Zlib;

namespace App.Smithy {
    [Serializable]
    public class PlacedObjectData {
        /// <summary>
        /// Unity serializes these fields but hides them from the inspector.
        /// </summary>
        [HideInInspector][SerializeField] public string Label;         
        [SerializeField][HideInInspector] public UnityEngine.Vector3 Position;
        [HideInInspector][SerializeField] public UnityEngine.Vector3 Rotation;
        [HideInInspector][SerializeField] public UnityEngine.Vector3 Scale;   
        [SerializeField][HideInInspector] public string Note;    
		[SerializeField][HideInInspector] public string Description;  
        public bool IsVisible; 
        public string Identifier;
        public bool IsLocked;
        public UnityEngine.GameObject LinkedObject;               
        public BehaviourType Behaviour;

        public PlacedObjectData(string label, string identifier, Vector3 position,Vector3 rotation,Vector3 scale, bool isVisible, string note, bool isLocked, string description, string screenType, string behaviour) {
            ScreenType =(SCREEN_TYPE)(-1);
            Label = label;
            Identifier = identifier;
            Position = position;
            Rotation = rotation;
            Scale = scale;
            IsVisible = isVisible;
            Note = note;
            IsLocked = isLocked;
            Description = description;

            // screenType and behaviour must be non-null because Trim is called on them; a blank
            // screenType becomes the string form of (SCREEN_TYPE)(-1), which Enum.Parse reads back
            // as that same value.
            if (screenType.Trim() == String.Empty) {
                screenType = (SCREEN_TYPE)(-1) + "";
            }

            // Enum.Parse throws ArgumentException for text that names no SCREEN_TYPE member.
            ScreenType = (SCREEN_TYPE)Enum.Parse(typeof(SCREEN_TYPE), screenType);

            if (behaviour.Trim() == String.Empty) {
                // A blank behaviour falls back to e_Default, parsed the same way.
                behaviour = BehaviourType.e_Default + "";
            }

            Behaviour = (BehaviourType)Enum.Parse(typeof(BehaviourType), behaviour);
        }
        public SCREEN_TYPE ScreenType;

        public void SetLinkedObject(GameObject linkedObject) {
            LinkedObject = linkedObject;
        }
    }
}
