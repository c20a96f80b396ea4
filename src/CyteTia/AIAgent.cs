/*
 * Wraps a behaviac agent around one scene actor and a behavior-tree path. Initialize must run
 * after construction so the agent base is initialized and the tree is loaded.
 */
namespace CyteTia
{
    public class AIAgent : behaviac.Agent
    {
        protected SceneActor m_Actor;
        protected string m_RelativePath;

        public AIAgent(string agentName, SceneActor actor, string relativePath)
        {
            this.name = agentName;
            this.m_contextId = 0;
            this.m_priority = 0;
            this.m_Actor = actor;
            m_RelativePath = relativePath;

            if (m_Actor == null)
            {
                Debug.Error("AIAgent has a null actor!");
            }
        }

        public virtual void Initialize()
        {
            base.Init();

            // The tree becomes current only when it loads, so a bad path leaves the current tree
            // unchanged.
            if (btload(m_RelativePath))
            {
                btsetcurrent(m_RelativePath);
            }
        }

        public virtual void UnInitialize()
        {
            this.OnDestroy();
        }

        public virtual void OnEnable()
        {

        }
        public virtual void OnDisable()
        {

        }

        public virtual void SetParameter(object obj)
        {
        }
    }
}
