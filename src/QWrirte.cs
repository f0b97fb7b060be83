/*
 * alphabetFunction appends each passed string to word, counts the call in wordIndex and shows the
 * whole word in myName; nothing here removes characters.
 */
using UnityEngine;
using UnityEngine.UI;

public class QWrirte : MonoBehaviour
{
    private string word = "";
    private int wordIndex = 0;
    private string alpha;

    public Text myName;

    public void alphabetFunction(string alphabet)
    {
        wordIndex++;
        word = word + alphabet;
        myName.text = word;
    }

    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
