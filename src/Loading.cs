/*
 * Draws a spinning wheel while the scene named in levelName streams in, then loads that scene one
 * second after streaming reports complete. Update advances the angle that OnGUI rotates the
 * texture by, so the two share that field. levelName is static and has to be set before this
 * component's Update runs.
 */
using System.Collections;
using UnityEngine;

public class Loading : MonoBehaviour
{
    private float angle;
    public Texture2D wheelTexture;
    private Rect wheelPosition;
    private Vector2 wheelCenter;
    private float min;
    public static string levelName = string.Empty;

    public static int getLevelName;

    public Loading()
    {
        this.angle = 10f;
        this.deltaPivot = Vector2.zero;
    }

    private void OnGUI()
    {
        Matrix4x4 matrix = GUI.matrix;
        // The rotation is written into GUI.matrix, so the saved matrix is restored after drawing
        // to keep later GUI calls unrotated.
        GUIUtility.RotateAroundPivot(this.angle, this.wheelPosition.center);
        GUI.DrawTexture(this.wheelPosition, this.wheelTexture);
        GUI.matrix = matrix;
    }

    private Vector2 deltaPivot;
    private void Start()
    {
    }
    
    private void Update()
    {
        // At 100 degrees per second the wheel turns once about every 3.6 seconds.
        this.angle += 100f * Time.deltaTime;
        if (this.min <= Application.GetStreamProgressForLevel(levelName))
        {
            this.min++;
        }
        if (Application.GetStreamProgressForLevel(levelName) == 1f)
        {
            base.StartCoroutine(this.wait());
        }
    }

    private IEnumerator wait()
    {
        yield return new WaitForSeconds(1f);
        Application.LoadLevel(Loading.levelName);
    }
}
