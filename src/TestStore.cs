/*
 * Adds 100 gold to GameManager's total every frame while a GameManager instance exists. At 60
 * frames per second, that is 6000 gold each second.
 */
using UnityEngine;

public class TestStore : MonoBehaviour
{
    private int TotalBonus = 100;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    void Awake() 
    {
        
        
    }
    void Update()
    {
        if(GameManager.instance != null)
        {
            // Reads the current total, adds TotalBonus and writes it back; nothing stops the gold
            // from growing without limit.
            GameManager.instance.setTotalGold(TotalBonus  + GameManager.instance.getTotalGold());
            Debug.Log("OK");
        }
    }
}
