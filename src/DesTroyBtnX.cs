/*
 * Each frame, deactivates this object once SetUserWinOrLose.CheckFalseBtnXForDestroyBtnX becomes
 * true; nothing here reactivates it.
 */
using UnityEngine;

public class DesTroyBtnX : MonoBehaviour
{
    void Start()
    {
        
    }

    void Update()
    {
        DesTroyBtnX1();
    }
    private void DesTroyBtnX1()
    {
        if(SetUserWinOrLose.CheckFalseBtnXForDestroyBtnX == true)
        {
            this.gameObject.SetActive(false);
        }
    }
}
