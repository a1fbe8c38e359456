/*
 * Shows an on-screen readout of averaged frame rate and used heap, with buttons that set the
 * target frame rate to 30 or 60. Awake keeps one instance alive across scene loads. Update
 * refreshes the label each interval, and OnGUI draws it at the transform's position.
 */
using UnityEngine;

[AddComponentMenu("FPS")]
[ExecuteInEditMode]
public class FPS : MonoBehaviour
{
    private const int megabyte = 1048576;
    private float accum = 0;
    private int frames = 0;
    private float timeleft;
    private Transform trans;
    private Canvas lastCanvas;
    private float scaleX = 1, scaleY = 1;
    private string label = " ";
    public float updateInterval = 0.5F;

    //instance
    static FPS instance = null;
    
    void Awake()
    {
        if (instance == null)
        {
            instance = this;
            trans = transform;
        }
        else
        {
            DestroyImmediate(gameObject);
            return;
        }
        DontDestroyOnLoad (gameObject);
    }
    
    // Use this for initialization
    void Start()
    {
        // The object is deactivated at once, so nothing updates or draws until something
        // reactivates it.
        gameObject.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        timeleft -= Time.deltaTime;
        // Sums per-frame rates scaled by time scale; deltaTime 0.02 at timeScale 1 adds 50.
        accum += Time.timeScale / Time.deltaTime;
        ++frames;

        if (timeleft <= 0.0)
        {
            // Mean of per-frame rates, not frames divided by elapsed time.
            float fps = accum / frames;
            label = System.String.Format("{0:F2}", fps);
            
            label += " / " + (UnityEngine.Profiler.usedHeapSize / megabyte) + "MB";
            timeleft = updateInterval;
            accum = 0.0F;
            frames = 0;
        }
    }

    void OnGUI ()
    {
        if (GUI.Button(new Rect(trans.position.x * scaleX, trans.position.y * scaleY
                                          , 80 * scaleX, 40 * scaleY), label))
        {
        }
        else if (GUI.Button(new Rect((trans.position.x + 80) * scaleX, trans.position.y * scaleY
                                          , 40 * scaleX, 40 * scaleY), "30"))
        {
            Application.targetFrameRate = 30;
        }
        else if (GUI.Button(new Rect((trans.position.x + 80 + 40) * scaleX, trans.position.y * scaleY
                                          , 40 * scaleX, 40 * scaleY), "60"))
        {
            Application.targetFrameRate = 60;
        }
    }
}
