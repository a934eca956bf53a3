/*
 * A Selectable whose btn method opens shopController.SC's combo detail only while this element
 * reports itself pressed.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.Serialization;

public class testScrollview : Selectable{

    private BaseEventData m_data;

    public void btn()
    {
        if (IsPressed(m_data))
        {
            shopController.SC.btn_detailCombo2();
        }
    }
}
