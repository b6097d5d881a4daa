/*
 * Steers an object sideways from device tilt on Android, or from the horizontal axis elsewhere,
 * while rolling its parent forward at the player's track speed. A self-restarting coroutine picks
 * red, green or blue every three seconds, applies it to a light and two materials, and exposes it
 * through static fields.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class esferin : MonoBehaviour
{
    public Material matrayo;
    public Vector3 color;
    public Material Pilagecko;
    public Light geckoLight;
    public static Color pseudorandomColor;
    public float speed = 1f;
    public Player player;
    public static string coloractual = "none";

    private void Start()
    {
        restart();
    }

    private void Update()
    {
        // Overwritten every frame from the player, so the initial value only lasts until the first
        // Update.
        speed = player.trackspeed;
        Vector3 steer;
        Vector3 roll;
        if (Application.platform == RuntimePlatform.Android)
        {
            steer = new Vector3(Time.deltaTime * -Input.acceleration.x * 25f, 0f, 0f);
            roll = new Vector3(0f, 0f, Time.deltaTime * -speed * 25f);
        }
        else
        {
            steer = new Vector3(Time.deltaTime * -Input.GetAxis("Horizontal") * 25f, 0f, 0f);
            roll = new Vector3(0f, 0f, Time.deltaTime * -speed * 55f);
        }
        transform.Rotate(steer);
        transform.parent.Rotate(roll);
    }

    public void restart()
    {
        StartCoroutine(changeColor());
    }

    private IEnumerator changeColor()
    {
        // Integer Range excludes the maximum, giving -100..99: red 50 values, green 100, blue 50,
        // about 25/50/25 percent.
        int rnd = UnityEngine.Random.Range(-100, 100);
        if (rnd < -50)
        {
            pseudorandomColor = Color.red;
        }
        else if (rnd >= -50 && rnd < 50)
        {
            pseudorandomColor = Color.green;
        }
        else if (rnd >= 50)
        {
            pseudorandomColor = Color.blue;
        }
        // The static colour changes before this wait, three seconds ahead of the visuals and the
        // colour name.
        yield return new WaitForSeconds(3f);
        geckoLight.color = pseudorandomColor;
        Pilagecko.SetColor("_SubTexColor", pseudorandomColor);
        matrayo.SetColor("_TintColor", pseudorandomColor);
        if (pseudorandomColor == Color.red)
        {
            coloractual = "Red";
        }
        else if (pseudorandomColor == Color.green)
        {
            coloractual = "Green";
        }
        else
        {
            coloractual = "Blue";
        }
        // Each cycle starts the next one, and every restart call adds another such chain.
        StartCoroutine(changeColor());
    }
}
