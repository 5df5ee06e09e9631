/// <summary>
/// A projectile that destroys itself on touching an obstacle. On touching an enemy it also destroys
/// the enemy and first adds to the character's Score. When it leaves a trigger tagged
/// crazinessField it stops colliding, hides its trail, becomes kinematic and starts a frame-counted
/// break-up in Update: three scale and material steps, then self-destruction.
/// </summary>
[System.Serializable]
public class bullet : UnityEngine.MonoBehaviour
{
    public bool ifInDestructionPhase;
    private int startinFrameNumber = 0;
    public UnityEngine.Material material1, material2, material3;
    public float scaleC1, scaleC2, scaleC3;
    public void Update()
    {
        if (this.ifInDestructionPhase)
        {
            // The checks use ==, so each step runs once, on frames 1, 6 and 13 after the exit. The
            // scales compound, ending at the original scale times scaleC1, scaleC2 and scaleC3,
            // and frame 17 removes the object.
            int framesPassed = UnityEngine.Time.frameCount - this.startinFrameNumber;
            if (framesPassed == 1)
            {
                this.transform.localScale = this.transform.localScale * this.scaleC1;
                this.renderer.material = this.material1;
            }
            else if (framesPassed == 6)
            {
                this.transform.localScale = this.transform.localScale * this.scaleC2;
                this.renderer.material = this.material2;
            }
            else if (framesPassed == 13)
            {
                this.transform.localScale = this.transform.localScale * this.scaleC3;
                this.renderer.material = this.material3;
            }
            else if (framesPassed == 17)
            {
                UnityEngine.Object.Destroy(this.gameObject);
            }
        }
    }
    public void OnTriggerEnter(UnityEngine.Collider coll)
    {
        if (!this.ifInDestructionPhase)
        {
            if (coll.tag == "obstacle") UnityEngine.Object.Destroy(this.gameObject);

            if (coll.tag == "enemy")
            {
                // Score grows with the enemy's x scale: an enemy scaled 2 on x adds 20.
                UnityEngine.GameObject.Find("character").GetComponent<characterController>().Score = UnityEngine.GameObject.Find("character").GetComponent<characterController>().Score + 10 * coll.transform.localScale.x;
                UnityEngine.Object.Destroy(coll.gameObject);
                UnityEngine.Object.Destroy(this.gameObject);
            }
        }
    }
    public void OnTriggerExit(UnityEngine.Collider coll)
    {
        if (!this.ifInDestructionPhase && coll.tag == "crazinessField")
        {
            this.collider.enabled = false;
            this.GetComponent<UnityEngine.TrailRenderer>().enabled = false;
            this.rigidbody.isKinematic = true;
            // Once this flag is set, both trigger handlers ignore any later contacts.
            this.ifInDestructionPhase = true;
            this.startinFrameNumber = UnityEngine.Time.frameCount;
        }
    }
}
