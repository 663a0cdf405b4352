/*
 * Keeps the ordered, serialized list of levels; GameManger asks it for the next level with
 * levelID+1.
 */
using UnityEngine;
using System.Collections.Generic;

public class LevelContainer : MonoBehaviour {
	[SerializeField ,HideInInspector] //這兩行可以在 Inspector 描繪 lvevls  不過持續的話 關掉編輯器 存prefab 會失去指向
	List<GameLevel> levels = new List<GameLevel>(); 
	
	public int levelCount{
		get{return levels.Count;}
	}
	
	public void AddLevel(GameLevel lev){
		// Adding a level already in the list does nothing.
		if(!levels.Contains(lev))
			levels.Add(lev);
	}
	
	public void RemoveLevelAt(int index){
		if(index < levels.Count)
			levels.RemoveAt(index);
	}
	
	public void RemoveLevel(GameLevel lev){
		if(levels.Contains(lev))
			levels.Remove(lev);
	}
	
	public GameLevel GetLevel(int index){
		// An index at or past Count returns null instead of throwing.
		if(index < levels.Count){
			return levels[index];
		}
		return null;
	}
}
