/// <summary>
/// Keyboard test driver for animations: each frame it checks the q, w, e and r keys, prints the
/// key, and sets parameters on this object's Animator or on its first child's Animator.
/// </summary>
public class animationTest : UnityEngine.MonoBehaviour
{
        private UnityEngine.Animator animator;

        private void Start()
        {
                animator = GetComponent<UnityEngine.Animator>();
        }

        private void Update()
        {
                if (UnityEngine.Input.GetKeyDown("q"))
                {
                        UnityEngine.MonoBehaviour.print("q");
                        animator.SetInteger("IsStata", 2);
                }
                if (UnityEngine.Input.GetKeyDown("w"))
                {
                        UnityEngine.MonoBehaviour.print("w");
                        // The w key acts on the first child's Animator, fetched at press time, not
                        // on the Animator cached in Start.
                        transform.GetChild(0).GetComponent<UnityEngine.Animator>().SetBool("IsDeath", true);
                }
                if (UnityEngine.Input.GetKeyDown("e"))
                {
                        // The e key only prints; it sets no animator parameter.
                        UnityEngine.MonoBehaviour.print("e");
                }
                if (UnityEngine.Input.GetKeyDown("r"))
                {
                        animator.SetBool("IsBackNoml", true);
                        UnityEngine.MonoBehaviour.print("r");
                }
        }
}
