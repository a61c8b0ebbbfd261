/*
 * An empty MonoBehaviour that adds no fields or behavior.
 */
using UnityEngine;

public class StartpointBlock : MonoBehaviour 
{

}
