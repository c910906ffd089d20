/*
 * Keeps one menu shown at a time, hiding the previous one; Start opens startMenu.
 */
using UnityEngine;

public class MenuManager : MonoBehaviour
{
    public GameObject startMenu;
    GameObject currentMenu;

    void Start()
    {
        ShowMenu(startMenu);
    }

    public void ShowMenu(GameObject menu)
    {
        if (currentMenu != null)
            currentMenu.SetActive(false);
        currentMenu = menu;
        menu.SetActive(true);
    }
}
