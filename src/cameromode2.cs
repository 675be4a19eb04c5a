/*
 * Has the same three fields as cameromode, a camera Transform and two GUITextures, with no
 * methods.
 */
using System;
using UnityEngine;

[Serializable]
public class cameromode2 : MonoBehaviour
{
	public Transform Camera;
	public GUITexture camlock;
	public GUITexture camsmooth;
}
