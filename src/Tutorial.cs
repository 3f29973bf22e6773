/*
 * Shows a sequence of tutorial panels one at a time and pauses or resumes game time from the
 * public gameStop flag. Start hides every panel and then shows the first. NextTutorial moves from
 * the active panel to the next one. A mouse click advances only while panel 1 or panel 6 is
 * showing; other panels advance only when NextTutorial is called.
 */
using UnityEngine;

public class Tutorial : MonoBehaviour
{
    public bool gameStop;
    public GameObject[] TutNum;

    // Start is called before the first frame update
    void Start()
    {
        for (int i = 0; i <= TutNum.Length - 1; i++)
        {
            TutNum[i].SetActive(false);
        }
        TutNum[0].SetActive(true);
    }

    // Update is called once per frame
    void Update()
    {
        if (gameStop)
        {
            // timeScale is rewritten every frame, so gameStop alone decides the pause.
            Time.timeScale = 0.0f;
        }
        else
        {
            Time.timeScale = 1.0f;
        }

        if (Input.GetMouseButtonDown(0))
        {
            if (TutNum[1].activeInHierarchy)
            {
                NextTutorial();
            }

            if (TutNum[6].activeInHierarchy)
            {
                NextTutorial();
            }
        }
    }


    public void NextTutorial()
    {
        for (int i = 0; i <= TutNum.Length - 1; i++)
        {
            if (TutNum[i].activeInHierarchy)
            {
                // The last panel is hidden with nothing shown after it, which ends the tutorial.
                if (TutNum[i] != TutNum[TutNum.Length-1])
                {
                    TutNum[i + 1].SetActive(true);
                }

                TutNum[i].SetActive(false);
                // Stops after one step; otherwise panel i+1, just activated, would be found next
                // and advanced again.
                return;
            }
        }
    }
}
