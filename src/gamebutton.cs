/*
 * Click handler for the exit dialog, chosen by the GameObject's name. Croix fills the dialog
 * texts, moves the camera to the dialog and disables the VSGui, Text_Non moves the camera back
 * down and re-enables it, and Text_Oui quits. It relies on the statics that quitter.Start sets.
 */
using UnityEngine;

public class gamebutton : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    void OnMouseDown()
    {
        if (name == "Text_Non")
        {
            quitter.VsGX.enabled = true;

            // Only y differs from the dialog position set for Croix and in quitter.
            quitter.camerax.transform.localPosition = new Vector3(-58.47686f, -65, 4.65f);
        }

        if (name == "Text_Oui")
        {
            Application.Quit();
        }
        if (name == "Croix")
        {
            quitter.VsChangeTextMulti("Text_Exit", "Veux-tu vraiment quitter le jeu ?", "Do you really want to exit the game?", "Willst du das Spiel wirklich verlassen?", "¿En realidad deseas salir del juego?", "Sei sicuro di voler uscire dal gioco?");
            quitter.VsChangeTextMulti("Text_Oui", "Oui", "Yes", "Ja", "Sí", "Sì");
            quitter.VsChangeTextMulti("Text_Non", "Non", "No", "Nein", "No", "No");


            quitter.camerax.transform.localPosition = new Vector3(-58.47686f, -1.719906f, 4.65f);
            quitter.VsGX.enabled = false;
        }
    }
}
