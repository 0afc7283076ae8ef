/*
 * GUILayout buttons for restart, quit and a score list. They are drawn when another component's
 * OnGUI calls _Restart, _Quit and _ViewscoresButton inside its own layout area. The score window
 * stays open across frames through the static _Ishow flag, which every instance shares, until its
 * close button clears it.
 */
using System;
using UnityEngine;

public class _Terminationmenu : MonoBehaviour
{
    private static bool _Ishow=false;

    public _Terminationmenu()
    {
        
    }

    public void _Restart()
    {
        _restartButton();
    }

    private void _restartButton()
    {
        if(GUILayout.Button("重新开始", GUILayout.Width(200), GUILayout.Height(25)))
        {
            // timeScale is restored before the reload because pause and game over leave it at 0.
            Time.timeScale = 1;
            _Initialization init = new _Initialization();
            init._reload();
        }
    }

    public void _Quit()
    {
        _quitButton();
    }

    private void _quitButton()
    {
        if(GUILayout.Button("退出游戏", GUILayout.Width(200), GUILayout.Height(25)))
        {
            Application.Quit();
            
            
        }
    }

    public void _ViewscoresButton()
    {
        if (GUILayout.Button("查看分数", GUILayout.Width(200), GUILayout.Height(25)))
        {

            _Ishow = true;


        }
        if (_Ishow)
        {
            // The window is 300 by 200 and centered on the current screen size.
            _Viewscores(Screen.width, Screen.height, 300, 200);
        }
    }

    public void _Viewscores(float _width, float _ht, float _vWidth, float _vHeight)
    {
        Rect _rect = new Rect((_width - _vWidth)/2, (_ht - _vHeight)/2, _vWidth, _vHeight);

        GUI.Window(0, _rect, VscoresWindow, "查看分数");

    }

    private void VscoresWindow(int windowID)
    {
        _FileOperations Fread = new _FileOperations();
        // The file is read again on each GUI event while the window is shown; a missing file gives
        // an empty list.
        System.Collections.ArrayList scores = Fread._Read(Application.persistentDataPath, "用户得分");
        System.Collections.ArrayList arr = new System.Collections.ArrayList();

        string temp = string.Empty;

        foreach (string i in scores)
        {
            arr.Add(i);//遍历集合将结果发哦入数组

        }

        // Swaps whenever arr[i] > arr[j] across all pairs, leaving the list in descending order:
        // [1,3,2] becomes [3,1,2], then [3,2,1]. Any line that isn't an integer makes
        // Convert.ToInt32 throw.
        for (int i = 0; i < arr.Count; i++)
        {
            for (int j = 0; j < arr.Count; j++)
            {
                if (Convert.ToInt32(arr[i]) > Convert.ToInt32(arr[j]))
                {
                    temp = arr[i].ToString();
                    arr[i] = arr[j];
                    arr[j] = temp;

                } 
            }
        }

        GUILayout.BeginArea(new Rect(30, 20, 300, 150));
        foreach (string i in arr)
        {
            GUILayout.Space(0);
            GUILayout.BeginVertical();
            GUILayout.Label(i);
            GUILayout.EndVertical();
        }

        GUILayout.EndArea();

        // Close button area near the window's lower right corner.
        GUILayout.BeginArea(new Rect(240, 170, 50, 50));

        if (GUILayout.Button("关闭"))
        {
            _Ishow = false;
        }
        GUILayout.EndArea();
    }
}
