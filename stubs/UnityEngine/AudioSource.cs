// Stand-in for Unity's AudioSource: a sound that plays for its length once started; no audio is made.
namespace UnityEngine
{
    public class AudioSource : Behaviour
    {
        public float length = 1f;
        bool playing;
        float startedAt;

        /// <summary>Seconds since the sound last started.</summary>
        public float time
        {
            get { return playing ? Time.time - startedAt : 0; }
        }

        public bool isPlaying
        {
            get { return playing && time < length; }
        }

        public void Play()
        {
            playing = true;
            startedAt = Time.time;
        }

        public void Stop()
        {
            playing = false;
        }
    }
}
