// Stand-in for the rest of the DragonBones animation runtime beside src/DragonBones (a renderer, not
// rebuilt): there is no art, so an armature's animation plays for a placeholder 1 s of game time and then
// tells its "complete" listeners.
using System.Collections.Generic;
using UnityEngine;

namespace DragonBones
{
    public abstract class BaseObject
    {
        // Nothing is handed back to the pool here, so each borrow makes a new object.
        public static T BorrowObject<T>() where T : BaseObject, new()
        {
            return new T();
        }
    }

    public class TextureData : BaseObject
    {
    }

    public abstract class TextureAtlasData : BaseObject
    {
        protected virtual void _onClear()
        {
        }

        public abstract TextureData GenerateTextureData();
    }

    public class WorldClock
    {
    }

    public class EventObject : BaseObject
    {
        public const string COMPLETE = "complete";
    }

    public class UnityFactory
    {
        public static UnityFactory factory = new UnityFactory();

        public void LoadDragonBonesData(string dragonBonesJSONPath, string name, float scale)
        {
        }

        public UnityTextureAtlasData LoadTextureAtlasData(string textureAtlasJSONPath, string name, float scale)
        {
            return BaseObject.BorrowObject<UnityTextureAtlasData>();
        }

        public UnityArmatureComponent BuildArmatureComponent(string armatureName)
        {
            UnityArmatureComponent armature = new GameObject(armatureName).AddComponent<UnityArmatureComponent>();
            armature.animation = new Animation(armature);
            return armature;
        }
    }

    public class Animation
    {
        readonly UnityArmatureComponent armature;

        internal Animation(UnityArmatureComponent armature)
        {
            this.armature = armature;
        }

        public void Play(string animationName, int playTimes)
        {
            armature.CancelInvoke("complete");
            armature.Invoke("complete", 1f);
        }
    }

    public class UnityArmatureComponent : MonoBehaviour
    {
        readonly List<ListenerDelegate<EventObject>> listeners = new List<ListenerDelegate<EventObject>>();
        public Animation animation;

        // The same listener added twice is called once.
        public void AddEventListener(string type, ListenerDelegate<EventObject> listener)
        {
            if (type == EventObject.COMPLETE && !listeners.Contains(listener))
            {
                listeners.Add(listener);
            }
        }

        void complete()
        {
            foreach (ListenerDelegate<EventObject> listener in listeners.ToArray())
            {
                listener(EventObject.COMPLETE, new EventObject());
            }
        }
    }
}
