/*
 * Shows PlayerStatus.key as this object's GUIText and refreshes it every frame.
 */
using UnityEngine;

public class KeyItemCounter : MonoBehaviour
{
	private int point;
	
	void Start ()
	{
		point = PlayerStatus.key;
		
	}
	
	void Update ()
	{
		point = PlayerStatus.key;
		guiText.text = point.ToString();
		
	}
}
