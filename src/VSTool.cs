using UnityEngine;

public class VSTool : MonoBehaviour {

    string input = string.Empty;
    /// <summary>
    /// Turns pasted NorriliaAnimation calls into VSAnimation.instance calls and puts the result
    /// back into the text box.
    /// </summary>
    void OnGUI()
    {
        input = GUI.TextArea(new Rect(5, 5, Screen.width - 5, Screen.height - 100), input);
        if (GUI.Button(new Rect(Screen.width * 0.5f - 75f, Screen.height - 75f, 150, 50), "Convert"))
        {
            var lines = input.Split('\n');
            var output = string.Empty;
            foreach (var line in lines)
            {
                var splitString = line.Split(',');
                // Lines with fewer than 10 comma-separated parts are dropped, and any parts after
                // the tenth are discarded.
                if (splitString.Length < 10)
                {
                    continue;
                }
                splitString[0] = splitString[0].Replace("NorriliaAnimation(", "VSAnimation.instance.NorriliaAnimation(");
                splitString[1] += 'f';
                // Adds a float suffix and inserts an extra 0 argument after the second value.
                splitString[2] += "f,0";
                // The 0/1 flags become bool literals. int.Parse throws if a flag is not numeric, and the text box is then left as it was.
                splitString[3] = int.Parse(splitString[3]) == 0? "false" : "true";
                splitString[4] = int.Parse(splitString[4]) == 0 ? "false" : "true";
                splitString[8] = "AssetsPipeline.instance.animInfo";
                splitString[9] = "AssetsPipeline.instance.sprites);";
                output += splitString[0] + ',' + splitString[1] + ',' + splitString[2] + ',' + splitString[3] + ',' + splitString[4] + ',' + splitString[5] + ',' + splitString[6] + ',' + splitString[7] + ',' + splitString[8] + ',' + splitString[9] + '\n';

            }
            input = output;
        }
    }
}
