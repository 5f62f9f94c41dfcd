using UnityEngine;

/// <summary>
/// 控件常用帮助类
/// </summary>
public class CommonHelper {
	/// <summary>
	/// 窗口显示在屏幕中间
	/// </summary>
	public static Rect GetCenterRect(float width, float height){
		// Example: width 300 on a 1080-wide screen gives x = 390.
		float x = (Screen.width - width)/2;
		float y = (Screen.height - height)/2;
		return new Rect(x,y,width,height);
	}
		
}
