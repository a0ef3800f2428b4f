/*
 * Shows a number by toggling child objects: children named with an underscore and a number fill an
 * index table on first use, and setting Count activates those whose index is below the value and
 * deactivates the rest.
 */
using System;
using UnityEngine;

[ExecuteInEditMode]
public class NumCtrl : MonoBehaviour 
{
	private int count = 0;
	public int Count {
		get{ return count; }
		set{ _set( value ); }
	}

	private void _set( int value ){
		if( value < 0 ) return;
		var cs = IndexChilds;
		if( cs == null || cs.Length == 0 ) return;
		count = value;
		for( int i = 0; i < cs.Length; i++ ) {
			if( cs[i] ) cs[i].SetActive( i < value );
		}
	}


	private GameObject[]  indexChilds;
	/// <summary>
	/// Built once on first access and cached, so children added or renamed later are not picked up.
	/// </summary>
	GameObject[] IndexChilds{
		get{
			if( indexChilds == null ) {
				try {
					int index = 0;
					indexChilds = new GameObject[ transform.childCount ];
					foreach( Transform t in transform ){
						if( !t.name.StartsWith("_") ) continue;
						string s = t.name.Substring(1);
						if( int.TryParse( s, out index ) && index < indexChilds.Length && index >= 0 ) {
							indexChilds[ index ] = t.gameObject;
						}
					}
				} catch ( Exception e ) { Debug.LogException( e ); }
			}
			return indexChilds;
		}
	}

}
