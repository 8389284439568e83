/*
 * Both Unity callbacks here have empty bodies, so attaching this has no effect.
 */
using UnityEngine;

public class nextLvlPart2 : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
	}
}
