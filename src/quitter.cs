/*
 * Shares a camera and a VSGui through statics and opens the exit dialog on Escape. Start publishes
 * its own camera and the VSGui assigned in the inspector, and switches to full screen.
 * VsChangeTextMulti finds a GameObject by name and sets its EasyFontTextMesh text to the argument
 * that matches xGameVar.Language; a missing object is skipped.
 */
using UnityEngine;

public class quitter : MonoBehaviour
{
    public VSGui VsG;

    public static Camera camerax;
    public static VSGui VsGX;

    public static void VsChangeTextMulti(string gobj, string fr, string en, string de, string es, string it)
    {
        if (GameObject.Find(gobj) != null)
        {
            GameObject tmpObjLang = GameObject.Find(gobj);
            EasyFontTextMesh textMesh = (EasyFontTextMesh)tmpObjLang.GetComponent(typeof(EasyFontTextMesh));

            // Arguments come in FR, EN, DE, ES, IT order, unlike the enum; for PL no branch
            // matches and the text is left as it was.
            if (xGameVar.Language == (int)LANGUAGE.FR)
                textMesh.Text = fr;

            if (xGameVar.Language == (int)LANGUAGE.EN)
                textMesh.Text = en;

            if (xGameVar.Language == (int)LANGUAGE.DE)
                textMesh.Text = de;
            if (xGameVar.Language == (int)LANGUAGE.ES)
                textMesh.Text = es;
            if (xGameVar.Language == (int)LANGUAGE.IT)
                textMesh.Text = it;

            
            
        }
    }
    // Use this for initialization
    void Start()
    {
        camerax = camera;
        VsGX = VsG;
        Screen.fullScreen = true;
    }

    // Update is called once per frame
    void Update()
    {

        // GetKey is true on every frame the key is held, so the texts are reset each of those
        // frames.
        if (Input.GetKey(KeyCode.Escape))
        {
            VsChangeTextMulti("Text_Exit", "Veux-tu vraiment quitter le jeu ?", "Do you really want to exit the game?", "Willst du das Spiel wirklich verlassen?", "¿En realidad deseas salir del juego?", "Sei sicuro di voler uscire dal gioco?");
            VsChangeTextMulti("Text_Oui", "Oui", "Yes", "Ja", "Sí", "Sì");
            VsChangeTextMulti("Text_Non", "Non", "No", "Nein", "No", "No");


            // Moves the camera to the dialog and disables the VSGui, the same steps gamebutton
            // takes for Croix.
            camerax.transform.localPosition = new Vector3(-58.47686f, -1.719906f, 4.65f);
            VsGX.enabled = false;
        }
    }
}
