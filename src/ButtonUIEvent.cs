/*
 * Each of the four handlers writes a fixed word, or the pressed value, into its own assigned Text,
 * and nothing here clears a text again.
 */
using UnityEngine;
using UnityEngine.UI;

// Shows each button event on its own text.
public class ButtonUIEvent : MonoBehaviour
{
    public Text downText;
    public Text pressText;
    public Text pressValueText;
    public Text upText;

    public void Down()
    {
        downText.text = "Down";
    }

    public void Up()
    {
        upText.text = "Up";
    }

    public void Press()
    {
        pressText.text = "Press";
    }

    public void PressValue(float value)
    {
        pressValueText.text = value.ToString();
    }
}
