// Stand-in for the EasyFont text-mesh component: it holds the text it would draw.
using UnityEngine;

public class EasyFontTextMesh : MonoBehaviour
{
    public string Text { get; set; }
}
