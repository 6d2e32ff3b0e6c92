using UnityEngine;

/// <summary>
/// Shows obj1 as the normal room and obj2 as the odd one, driven by the static odd and variant that
/// Player rerolls each time a room is crossed.
/// </summary>
public class Anomaly : MonoBehaviour
{
    public GameObject obj1;
    public GameObject obj2;
    public static int odd;
    public static int variant;

    private void Awake()
    {
        odd = 0;
        obj1.SetActive(true);
        obj2.SetActive(false);        
    }
  
    private void Update()
    {
        switch (odd) {
            case 0:
                obj1.SetActive(true);
                obj2.SetActive(false);
                break;
            case 1:
                // variant is only ever set to 1, so this check passes once odd is 1.
                if (variant == 1)
                {
                    obj1.SetActive(false);
                    obj2.SetActive(true);
                }
               break;
        }
    }
}
