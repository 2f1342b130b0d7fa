/*
 * On destory, returns this transform or its parent to the objectPool pool, depending on type; any
 * other type value does nothing.
 */
using UnityEngine;
using DG.Tweening;
using PathologicalGames;

public class DestoryAnima:MonoBehaviour
{
		public destType type;

		public void destory ()
		{
				if (type == destType.parent) {
						PoolManager.Pools ["objectPool"].Despawn (transform.parent);
				}
				if (type == destType.self) {
						PoolManager.Pools ["objectPool"].Despawn (transform);
				}
		}
}
