/*
 * Holds a camera Transform and two GUITexture references but defines no methods.
 */
using System;
using UnityEngine;

[Serializable]
public class cameromode : MonoBehaviour
{
	public Transform Camera;
	public GUITexture camlock;
	public GUITexture camsmooth;
}
