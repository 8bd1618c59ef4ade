/*
 * Stores UI objects by key in a Boo Hash, a Hashtable, created in the constructor.
 */
using System;
using UnityEngine;
using Boo.Lang;

[System.Serializable]
public class ui_pool : MonoBehaviour{
	
	public Hash pool;

	public virtual void addObject(object key, object obj){
		pool[key] = obj;
	}
	
	public virtual object getObject(object key){
		return pool[key];
	}


	public virtual object popObject(object key){
		object o = pool[key];
		// Nulls the entry instead of removing it; the key stays, and getObject then returns null.
		pool[key] = null;
		return o;
	}

	public ui_pool(){
		pool= new Hash();
	}
	
	public virtual void Start(){
		
	}
	
	public virtual void Update (){
		
	}
}
