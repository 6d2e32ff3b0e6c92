/*
 * Moves a 2D player left and right with A and D, and counts rooms crossed in a loop. Touching a
 * Floor trigger at either edge teleports the player to the other side, raises or resets roomNumber
 * depending on Anomaly.odd, then rerolls odd. SetRoomNumber shows only the Number object for the
 * current count, and at 9 the Exit appears; touching it loads the "clear" scene.
 */
using UnityEngine.SceneManagement;
using UnityEngine;

public class Player : MonoBehaviour
{
    public float moveSpeed;

    int roomNumber;
    private Animator _animator;
    private SpriteRenderer _sprite;
    public GameObject[] Number;
    public GameObject Exit;

    private void Awake()
    {
        Exit.SetActive(false);
        _animator = GetComponent<Animator>();
        _sprite = GetComponent<SpriteRenderer>();
        // roomNumber starts at 0, so the first Number object is shown.
        SetRoomNumber();
    }

    private void Update()
    {
        if (Input.GetKey(KeyCode.A))
        {
            _animator.SetBool("move", true);
            _sprite.flipX = true;
            transform.position += new Vector3(-moveSpeed, 0, 0);
        }

        else if (Input.GetKey(KeyCode.D))
        {
            _animator.SetBool("move", true);
            _sprite.flipX = false;
            transform.position += new Vector3(moveSpeed, 0, 0);
        }

        else
        {
            _animator.SetBool("move", false);
        }

        // Nothing shown here hides Exit again once roomNumber has reached 9.
        if(roomNumber == 9)
        {
            Exit.SetActive(true);
        }
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        // Walking off the right edge means the player judged the room normal, so a count step
        // needs odd to be 0.
        if(transform.position.x > 0 && collision.gameObject.CompareTag("Floor"))
        {
            transform.position = new Vector3(-5, -2, -10);
            if (Anomaly.odd == 0) {
                roomNumber++;
                SetRoomNumber();
            }
            else if(Anomaly.odd == 1)
            {
                roomNumber = 0;
                SetRoomNumber();
            }
            // Integer Random.Range excludes its upper bound, so odd becomes 0 or 1 with equal
            // chance.
            Anomaly.odd = Random.Range(0, 2);
            if (Anomaly.odd == 1) {
                Anomaly.variant = Random.Range(1, 2);
            }
            Debug.Log(roomNumber);
        }
        else if(transform.position.x < 0 && collision.gameObject.CompareTag("Floor") && roomNumber != 9)
        {
            // Walking back off the left edge means the player judged the room odd, so the count
            // only rises when odd is 1; this branch is skipped at 9.
            transform.position = new Vector3(40, -2, 0);
            if(Anomaly.odd == 0)
            {
                roomNumber = 0;
                SetRoomNumber();
            }
            else if(Anomaly.odd == 1)
            {
                roomNumber++;
                SetRoomNumber();
            }
            Anomaly.odd = Random.Range(0, 2);
            if (Anomaly.odd == 1)
            {
                Anomaly.variant = Random.Range(1, 2);
            }
            Debug.Log(roomNumber);
        }

        if(collision.gameObject.CompareTag("Exit"))
        {
            SceneManager.LoadScene("clear");
        }
    }

    private void SetRoomNumber()
    {
        for (int i = 0; i < Number.Length; i++)
        {
            Number[i].SetActive(false);
        }
        // Number needs an entry at index roomNumber, counting from 0.
        Number[roomNumber].SetActive(true);
    }
}
