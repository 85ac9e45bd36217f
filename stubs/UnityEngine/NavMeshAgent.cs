// Stand-in for Unity's NavMeshAgent: each frame it walks its object straight toward the destination
// at its speed, stopping at the stopping distance.
namespace UnityEngine
{
    public class NavMeshAgent : Behaviour
    {
        public float speed;
        public float stoppingDistance;
        Vector3 target;
        bool hasPath;

        public Vector3 destination
        {
            get { return target; }
            set
            {
                target = value;
                hasPath = true;
            }
        }

        void Update()
        {
            float remaining = Vector3.Distance(transform.position, target) - stoppingDistance;
            if (hasPath && remaining > 0)
                transform.position = Vector3.MoveTowards(transform.position, target, System.Math.Min(remaining, speed * Time.deltaTime));
        }
    }
}
