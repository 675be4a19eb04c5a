/*
 * Declares only public audio and transform fields for inspector assignment. With no methods, it
 * does nothing at runtime.
 */
using UnityEngine;

[System.Serializable]
public class enemyscript : MonoBehaviour 
{
public AudioClip collisionSound;
public Transform explosion;
public Transform pieces;
public Transform spawnpoint;
public Transform spawnpointPlayer;
public Transform cameratr;
public Transform playercontrols;
public Transform firegui;
public Transform touchpads;
public Transform guiboxdraw;
}
