using UnityEngine;

/// <summary>
/// Shows obj1 as the normal room and obj2 as the odd one, driven by the static rmd1 and rmd2 that
/// Player rerolls each time a room is crossed.
/// </summary>
public class Anomaly : MonoBehaviour
{
    public GameObject obj1;
    public GameObject obj2;
    public static int rmd1;
    public static int rmd2;

    private void Awake()
    {
        rmd1 = 0;
        obj1.SetActive(true);
        obj2.SetActive(false);        
    }
  
    private void Update()
    {
        switch (rmd1) {
            case 0:
                obj1.SetActive(true);
                obj2.SetActive(false);
                break;
            case 1:
                // rmd2 is only ever set to 1, so this check passes once rmd1 is 1.
                if (rmd2 == 1)
                {
                    obj1.SetActive(false);
                    obj2.SetActive(true);
                }
               break;
        }
    }
}
