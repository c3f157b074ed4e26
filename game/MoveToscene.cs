using UnityEngine;
using UnityEngine.SceneManagement;

public class MoveToscene : GlobalSingle<MoveToscene>
{
    public GameObject npc;
    public GameObject sb;
    public float t = 20;
    public static MoveToscene ins;

    protected override void Awake()
    {
        base.Awake();
    }

    protected void OnDestroy()
    {
    }

    // Start is called before the first frame update
    private void Start()
    {
    }

    // Update is called once per frame
    private void Update()
    {
        // These are debug keys. Scenes "s" and "Te" must be in the build settings. t counts down
        // every frame with no lower limit.
        if (Input.GetKeyDown(KeyCode.S))
        {
            SceneManager.LoadScene("s");
        }

        if (Input.GetKeyDown(KeyCode.D)) SceneManager.LoadScene("Te");

        t -= Time.deltaTime;
    }
}
