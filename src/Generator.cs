/*
 * Spawns objects forever, one every 0.5 to 1.5 seconds: itemPrefab with a 30% chance, otherwise
 * enemyPrefab, at a random point on a circle of radius 5.5 around the world origin.
 */
using UnityEngine;
using System.Collections;

public class Generator : MonoBehaviour
{
	public GameObject itemPrefab;
	public GameObject enemyPrefab;
	private GameObject prefab;
	private Vector3 t;
	private float intervalMin = 0.5f;
	private float intarvalMax = 1.5f;
	// アイテムの出現確率
	private float itemRate = 0.3f;
	
	void Start ()
	{
		StartCoroutine("ItemAct");
	}
	
	private IEnumerator ItemAct()
	{
		while(true)
		{
			// 生成位置を作成
			float theta = Random.Range(0, Mathf.PI+Mathf.PI);
			// The height is 0.2 × 5.5 = 1.1; for example, theta = π/2 gives (0, 1.1, 5.5).
			t = new Vector3(Mathf.Cos(theta), 0.2f ,Mathf.Sin(theta)) * 5.5f;
			
			// ジェネレートするオブジェクトを抽選により決定する
			prefab = Random.value < itemRate ? itemPrefab : enemyPrefab;
			
			// 生成する
			Instantiate(prefab, t, Quaternion.identity);
			
			// 一定時間待つ
			yield return new WaitForSeconds(Random.Range(intervalMin, intarvalMax));
		}
	}
	
	void Update ()
	{
		
	}
}
