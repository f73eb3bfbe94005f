using System.Collections.Generic;
using UnityEngine;
using SLua;

/// <summary>
/// The jumping player: jumps from the ground while in game, scores once for each plane it lands on in a game,
/// and dies on anything tagged Dead.
/// </summary>
[CustomLuaClass]
public class Monkey : MonoBehaviour
{
    public delegate void PlaneFunc(GameObject plane);
    public delegate void GameOverFunc(int score);
    public delegate void ScoreFunc(int score);

    public PlaneFunc planeEvent;
    public GameOverFunc gameOverEvent;
    public ScoreFunc scoreEvent;
    public ScoreFunc airEvent;
    public ScoreFunc groundEvent;

    public bool isGround = true;
    public bool isGame = false;
    public int score = 0;

    Rigidbody2D body;
    HashSet<GameObject> landedPlanes = new HashSet<GameObject>();

    void Awake()
    {
        body = GetComponent<Rigidbody2D>();
    }

    public void AddForce(float x, float y)
    {
        if (!isGame || !isGround)
            return;
        body.AddForce(new Vector2(x, y));
        isGround = false;
        if (airEvent != null)
            airEvent(score);
    }

    void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.gameObject.CompareTag("Plane"))
        {
            isGround = true;
            if (groundEvent != null)
                groundEvent(score);
            if (planeEvent != null)
                planeEvent(collision.gameObject);
            if (isGame && landedPlanes.Add(collision.gameObject))
            {
                score++;
                if (scoreEvent != null)
                    scoreEvent(score);
            }
        }
        else if (collision.gameObject.CompareTag("Dead"))
        {
            OnDie();
        }
    }

    /// <summary>Ends the game once; the planes landed on are forgotten for the next one.</summary>
    public void OnDie()
    {
        if (!isGame)
            return;
        isGame = false;
        landedPlanes.Clear();
        DieEffect();
        if (gameOverEvent != null)
            gameOverEvent(score);
    }

    public void DieEffect()
    {
        body.velocity = Vector2.zero;
        Animator animator = GetComponent<Animator>();
        if (animator != null)
            animator.Play("Die");
    }
}
