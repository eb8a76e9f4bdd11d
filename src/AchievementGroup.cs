/*
 * Places the achievement badges that have a level onto slot positions, choosing a layout parent by
 * how many there are, or shows the empty label when none has one.
 */
using UnityEngine;
using System.Collections.Generic;

public class AchievementGroup : MonoBehaviour {
	public Transform[] parents;
	
	public AchivView[] achievs;
	
	public GameObject no_achieves_label;
		
	void OnEnable() {
		List<AchivView> opened = new List<AchivView>();
		
		// Only badges that have a level are laid out; one at level 0 hides itself.
		foreach (AchivView view in achievs) {
			if (view.Level > 0)
				opened.Add(view);
		}
		
		if (opened.Count == 0) {
			no_achieves_label.SetActive(true);
			return;
		}
		
		// Parents are indexed by badge count: three badges use parents[2], whose children give the
		// three slot positions in order.
		Transform parent = parents[opened.Count - 1];
		
		var ps = new Transform[opened.Count];
		for (int i = 0; i < parent.childCount; i++) {
			ps[i] = parent.GetChild(i);
		}
		
		for (int i = 0; i < opened.Count; i++) {
			opened[i].transform.position = ps[i].position;
		}		
	}
}
