/*
 * Each frame, after all Update calls, shows the HUD icon object whose weapon name equals
 * activatorGunner.Weapon_Name and hides the rest. Every icon field must be assigned, or SetActive
 * on a null field throws.
 */
using UnityEngine;

public class WeaponIconsManager : MonoBehaviour
{
    [Header("Icons for the weapons gameobjects.")]
    public GameObject AK47Image;
    /// <summary>
    /// Shown when the weapon name is "M1911".
    /// </summary>
    public GameObject m191;
    public GameObject MP5Image;
    public GameObject m4;
    public GameObject SniperImage;
    public GameObject KatanaImage;

    // Use this for initialization
    void Start()
    {
    }//void Start ()

    // Update is called once per frame
    void LateUpdate()
    {
        // Icons are refreshed in LateUpdate, so a weapon change made during Update shows up in the
        // same frame.
        ChangeIcons();
    }//void LateUpdate()

    void ChangeIcons() //Функция смены иконок оружия для HUD'а.
    {
        // The comparisons are exact and case-sensitive, so a name such as "ak47", or one in no
        // branch, leaves every icon hidden.
        if (activatorGunner.Weapon_Name == "AK47")
        {
            AK47Image.SetActive(true);
        }
        else
        {
            AK47Image.SetActive(false);
        }

        if (activatorGunner.Weapon_Name == "M1911")
        {
            m191.SetActive(true);
        }
        else
        {
            m191.SetActive(false);
        }

        if (activatorGunner.Weapon_Name == "MP5")
        {
            MP5Image.SetActive(true);
        }
        else
        {
            MP5Image.SetActive(false);
        }


        if (activatorGunner.Weapon_Name == "M4")
        {
            m4.SetActive(true);
        }
        else
        {
            m4.SetActive(false);
        }

        //Sniper
        if (activatorGunner.Weapon_Name == "Sniper")
        {
            SniperImage.SetActive(true);
        }
        else
        {
            SniperImage.SetActive(false);
        }

        //Katana
        if (activatorGunner.Weapon_Name == "Katana")
        {
            KatanaImage.SetActive(true);
        }
        else
        {
            KatanaImage.SetActive(false);
        }
    }//void ChangeIcons()
}//public class WeaponIconsManager : MonoBehaviour
