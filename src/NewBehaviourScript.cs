/*
 * An empty MonoBehaviour whose Start and Update hooks do nothing.
 */
using UnityEngine;
using SolroTor;
using protocol;

public class NewBehaviourScript : MonoBehaviour
{
	void Start()
    {
    }
    void Update()
    {
    }
}
