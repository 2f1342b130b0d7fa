/*
 * Holds sound and music toggle references; its Start and Update are empty.
 */
using UnityEngine;
using UnityEngine.UI;

public class SettingPanel : MonoBehaviour
{
    public Toggle soundToggle;
    public Toggle musicToggle;
    void Start()
    {
    }

    void Update()
    {

    }
}
