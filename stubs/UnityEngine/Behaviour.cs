// Stand-in for Unity's Behaviour: a component that can be enabled, getting OnEnable and OnDisable.
namespace UnityEngine
{
    public class Behaviour : Component
    {
        bool isEnabled = true;
        internal bool started;

        public bool enabled
        {
            get { return isEnabled; }
            set
            {
                bool wasLive = EngineHost.IsLive(this);
                isEnabled = value;
                bool live = EngineHost.IsLive(this);
                if (wasLive != live && EngineHost.building == null)
                    EngineHost.Call(this, live ? "OnEnable" : "OnDisable");
            }
        }
    }
}
