/*
 * Reloads the active scene by its name when OnMouseClick is called.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Redo : MonoBehaviour
{
    public void OnMouseClick()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }
}
