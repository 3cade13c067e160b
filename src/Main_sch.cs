/*
 * Button handlers that each load a different scene by build index (4, 1, 3 and 0), replacing the
 * scene now loaded.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Main_sch : MonoBehaviour {


	public void single()
    {
        Application.LoadLevel(4);
    }

    public void multi()
    {
        Application.LoadLevel(1);
    }

    public void manuel_multi()
    {
        Application.LoadLevel(3);
    }

    public void main_men()
    {
        Application.LoadLevel(0);
    }
}
