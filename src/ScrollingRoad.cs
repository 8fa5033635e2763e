/*
 * Scrolls road sprites with the same recycle-then-move loop as the background, but at 10.8 units
 * per second. The speed is gated by ShinobiMove.CheckGameStartForScrollingRoad and set to 0 on a
 * win stop or when either character is dead. Its static Speed is also what HPBonusMove uses to
 * move pickups. The road has its own direction enum, Direction1, so its direction is set
 * separately from the background.
 */
using System. Collections;
using System. Collections. Generic;
using UnityEngine;

public class ScrollingRoad : MonoBehaviour
{
    private float heightCamera;
    private float widthCamera;
    private Vector3 PositionCam;

    Camera cam;
    public Direction1 Dir = Direction1.Right;
    /// <summary>
    /// Shared across instances and read by HPBonusMove. Each Update rewrites it in three steps, and
    /// the last matching step decides the value.
    /// </summary>
    public static float Speed = 0;
    /// <summary>
    /// Recycling reads sprites[0] to start the extreme search, so the list needs at least one entry
    /// once any sprite leaves the view.
    /// </summary>
    public List<SpriteRenderer> sprites = new List<SpriteRenderer>();

    void Awake()
    {
        cam = Camera.main;
        // The view height is twice orthographicSize, and the width scales it by aspect. For
        // example, a size of 5 at aspect 2 gives 10 by 20.
        heightCamera = 2f * cam.orthographicSize;
        widthCamera = heightCamera * cam.aspect;
    }

    private void Set_SpeedRoad()
    {
        // Speed falls back to 0 whenever the start flag is false, so the road halts the moment
        // that flag drops.
        if(ShinobiMove.CheckGameStartForScrollingRoad == true)
        {
            Speed = 10.8f;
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
        Set_SpeedRoad();
        Set_SpeedWhenUserWin();
        Set_SpeedWhenUserLose();
        foreach (SpriteRenderer sprt in sprites)
        {
            if (Dir == Direction1.Left)
            {
                // Recycled only when the whole sprite is past the view's left edge. A partly
                // visible sprite stays in place.
                if (sprt.transform.position.x + sprt.bounds.size.x / 2f < cam.transform.position.x - widthCamera / 2f)
                {
                    // Search for the rightmost sprite. The recycled one lands at that sprite's x
                    // plus both half-widths. For example, a 12-wide reference at x 6 with a
                    // 12-wide sprite gives 6 + 6 + 6 = 18.
                    SpriteRenderer maxSprite = sprites[0];
                    foreach (SpriteRenderer maxSprt in sprites)
                    {
                        if (maxSprt.transform.position.x > maxSprite.transform.position.x)
                            maxSprite = maxSprt;
                    }

                    sprt.transform.position = new Vector2(maxSprite.transform.position.x + maxSprite.bounds.size.x / 2f + sprt.bounds.size.x / 2f, maxSprite.transform.position.y);
                }
            }
            else if (Dir == Direction1.Right)
            {
                // For rightward scrolling, a sprite wraps to the far left, placed against the
                // sprite with the smallest x.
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
            else if (Dir == Direction1.Down)
            {
                // Vertical variants test the top or bottom edge against heightCamera, and stack
                // the sprite above or below the extreme sprite in y.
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
            else if (Dir == Direction1.Up)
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

            // Each sprite moves in its own local space by Speed times the frame time. At 10.8 and
            // 60 frames per second, that is 0.18 units per frame.
            if (Dir == Direction1.Left)
                sprt.transform.Translate(new Vector2(Time.deltaTime * Speed * -1, 0));
            else if (Dir == Direction1.Right)
                sprt.transform.Translate(new Vector2(Time.deltaTime * Speed, 0));
            else if (Dir == Direction1.Down)
                sprt.transform.Translate(new Vector2(0, Time.deltaTime * Speed * -1));
            else if (Dir == Direction1.Up)
                sprt.transform.Translate(new Vector2(0, Time.deltaTime * Speed));
        }
    }
}
