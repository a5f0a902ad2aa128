/*
 * Builds a request with id 1 and OnTestTick as its callback, passes it to the shared CoroutineMgr
 * instance, then calls StopSeconds for that id.
 */
namespace MineNix
{
    using UnityEngine;

    public class testContan : MonoBehaviour
    {
        public void Init()
        {
            CoroutineMgr.CoroutineRequest request = new CoroutineMgr.CoroutineRequest(1, 1f, OnTestTick, null);
            ManagerBase<CoroutineMgr>.Instance().StartSeconds(request);
            // The argument 1 matches the id given to the request above.
            ManagerBase<CoroutineMgr>.Instance().StopSeconds(1);
        }
        private void OnTestTick(object data)
        {
            print("papaqqqqqqqqqqqqqq");
        }
    }
}
