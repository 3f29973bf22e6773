using UnityEngine;
using UnityEngine.SceneManagement;
public class TutArrow : MonoBehaviour
{
    public GameObject tutArrow;

    // Start is called before the first frame update
    void Start()
    {
        tutArrow.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        // Outside Level1 the arrow keeps the hidden state set in Start.
        if (SceneManager.GetActiveScene().name == "Level1")
        {
            // Shown only while tutorial step 3 is active; Level1 needs an object tagged Tutorial.
            if (GameObject.FindGameObjectWithTag("Tutorial").GetComponent<Tutorial>().TutNum[3].activeInHierarchy)
            {
                tutArrow.SetActive(true);
            }
            else
            {
                tutArrow.SetActive(false);
            }
        }
    }
}
