/// <summary>
/// Follows the character horizontally, keeping the x offset it had at Awake and leaving y and z
/// alone.
/// </summary>
[System.Serializable]
public class camera : UnityEngine.MonoBehaviour
{
    public UnityEngine.Transform characterRefrence;
    private UnityEngine.Vector3 initialDistance;
    public void Awake()
    {
        this.initialDistance = this.transform.position - this.characterRefrence.transform.position;
        this.initialDistance.z = 0;
    }
    public void Update()
    {
        UnityEngine.Vector3 position = this.transform.position;
        position.x = this.characterRefrence.position.x;
        this.transform.position = position;

        // With the camera at x 5 and the character at x 2 on Awake, the offset is 3, so the camera
        // stays 3 units to the right.
        float offsetX = this.transform.position.x + this.initialDistance.x;
        position = this.transform.position;
        position.x = offsetX;
        this.transform.position = position;
    }
}
