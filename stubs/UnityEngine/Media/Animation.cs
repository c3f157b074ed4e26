// Stand-in of UnityEngine.Animation (legacy): no clips, so Play and Stop have nothing to run.
namespace UnityEngine
{
    public class Animation : Behaviour
    {
        public bool Play() => true;
        public void Stop() { }
    }
}
