/*
 * Scrolls a set of background sprites endlessly in the chosen direction, and sets their shared
 * speed from game state. Each frame, the speed is set to 5.3 while
 * ShinobiMove.CheckGameStartForScrollingBG is true, and to 0 otherwise. It is then forced to 0 on
 * a win stop or when either character is dead, and these later checks win because they run last.
 * Any sprite that has fully left the view on the side it scrolls toward is moved so it sits flush
 * beyond the sprite farthest the other way. After that check, each sprite is moved by Speed times
 * the frame time.
 */
using System. Collections;
using System. Collections. Generic;
using UnityEngine;

public class ScrollingBackground : MonoBehaviour
{
    private bool checkStop_SetSpeedBG = false;
    private float heightCamera;
    private float widthCamera;
    private Vector3 PositionCam;

    Camera cam;
    public Direction Dir = Direction.Right;
    /// <summary>
    /// Static, so every instance shares one speed, and each instance's Update overwrites it.
    /// </summary>
    public static float Speed = 0;
    /// <summary>
    /// Must hold at least one sprite once recycling happens, because sprites[0] seeds the search
    /// for the extreme sprite.
    /// </summary>
    public List<SpriteRenderer> sprites = new List<SpriteRenderer>();

    void Awake()
    {
        cam = Camera.main;
        // orthographicSize is half the view height. For a size of 5 and a 16:9 aspect, the view is
        // 10 units high and about 17.78 wide.
        heightCamera = 2f * cam.orthographicSize;
        widthCamera = heightCamera * cam.aspect;
    }

    private void Set_SpeedBackGround()
    {
        if(ShinobiMove.CheckGameStartForScrollingBG == true)
        {
            Speed = 5.3f;
        }
        else {Speed = 0;}
    }
    private void Set_SpeedWhenUserWin()
    {
        if(NPCMove.CheckStopSpeedWinForScrolling == true)
        {
            Speed = 0;
        }
    }
    private void Set_SpeedWhenUserLose()
    {
        if(ShinobiMove.checkShinobiIsAlive == false || ShinobiGirlMove.CheckShinobiGirlIsAlive == false)
        {
            Speed = 0;
        }
    }

    void Update()
    {
        Set_SpeedBackGround();
        Set_SpeedWhenUserWin();
        Set_SpeedWhenUserLose();
        foreach (SpriteRenderer sprt in sprites)
        {
            if (Dir == Direction.Left)
            {
                // A sprite is fully off the left edge when its right edge is past the view's left
                // edge. For example, with the camera at x 0 and a width of 17.78, a 20-wide sprite
                // at x -19 has its right edge at -9, which is less than -8.89.
                if (sprt.transform.position.x + sprt.bounds.size.x / 2f < cam.transform.position.x - widthCamera / 2f)
                {
                    // Finds the sprite with the largest x, then places the recycled one so their
                    // edges touch. With widths of 20, a max sprite at x 20 puts the recycled
                    // sprite at 20 + 10 + 10 = 40, keeping the max sprite's y.
                    SpriteRenderer maxSprite = sprites[0];
                    foreach (SpriteRenderer maxSprt in sprites)
                    {
                        if (maxSprt.transform.position.x > maxSprite.transform.position.x)
                            maxSprite = maxSprt;
                    }

                    sprt.transform.position = new Vector2(maxSprite.transform.position.x + maxSprite.bounds.size.x / 2f + sprt.bounds.size.x / 2f, maxSprite.transform.position.y);
                }
            }
            else if (Dir == Direction.Right)
            {
                // Mirror of the Left case: a sprite is recycled once its left edge passes the
                // view's right edge, and it is placed just left of the sprite with the smallest x.
                if (sprt.transform.position.x - sprt.bounds.size.x / 2f > cam.transform.position.x + widthCamera / 2f)
                {
                    SpriteRenderer maxSprite = sprites[0];
                    foreach (SpriteRenderer maxSprt in sprites)
                    {
                        if (maxSprt.transform.position.x < maxSprite.transform.position.x)
                            maxSprite = maxSprt;
                    }

                    sprt.transform.position = new Vector2(maxSprite.transform.position.x - maxSprite.bounds.size.x / 2f - sprt.bounds.size.x / 2f, maxSprite.transform.position.y);
                }
            }
            else if (Dir == Direction.Down)
            {
                // The vertical cases apply the same rule using heightCamera and sprite height. The
                // recycled sprite keeps the reference sprite's x.
                if (sprt.transform.position.y + sprt.bounds.size.y / 2f < cam.transform.position.y - heightCamera / 2f)
                {
                    SpriteRenderer maxSprite = sprites[0];
                    foreach (SpriteRenderer maxSprt in sprites)
                    {
                        if (maxSprt.transform.position.y > maxSprite.transform.position.y)
                            maxSprite = maxSprt;
                    }

                    sprt.transform.position = new Vector2(maxSprite.transform.position.x, maxSprite.transform.position.y + maxSprite.bounds.size.y / 2f + sprt.bounds.size.y / 2f);
                }
            }
            else if (Dir == Direction.Up)
            {
                if (sprt.transform.position.y - sprt.bounds.size.y / 2f > cam.transform.position.y + heightCamera / 2f)
                {
                    SpriteRenderer maxSprite = sprites[0];
                    foreach (SpriteRenderer maxSprt in sprites)
                    {
                        if (maxSprt.transform.position.y < maxSprite.transform.position.y)
                            maxSprite = maxSprt;
                    }

                    sprt.transform.position = new Vector2(maxSprite.transform.position.x, maxSprite.transform.position.y - maxSprite.bounds.size.y / 2f - sprt.bounds.size.y / 2f);
                }
            }

            // Movement runs after the recycle check. Translate moves in the sprite's local space,
            // so a rotated sprite moves along its own axes.
            if (Dir == Direction.Left)
                sprt.transform.Translate(new Vector2(Time.deltaTime * Speed * -1, 0));
            else if (Dir == Direction.Right)
                sprt.transform.Translate(new Vector2(Time.deltaTime * Speed, 0));
            else if (Dir == Direction.Down)
                sprt.transform.Translate(new Vector2(0, Time.deltaTime * Speed * -1));
            else if (Dir == Direction.Up)
                sprt.transform.Translate(new Vector2(0, Time.deltaTime * Speed));
        }
    }
}
