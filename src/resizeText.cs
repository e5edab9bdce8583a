/*
 * Scales a GUI text's font size and pixel offset every frame, using the same orientation-based
 * ratio as the image scaler and starting from the values Start captured.
 */
using UnityEngine;

public class resizeText : MonoBehaviour
{
    public float fixWidth=640;
    public float fixHeight=1136;
    public float corTall=1;
    public float corWide=1;
    public int fixFontSize;
    public float pixX;
    public float pixY;

    public void Start ()
    {
        // Unscaled font size and offset are stored once. The offset locals in fontResize shadow
        // these fields, so the stored values are never overwritten.
        fixFontSize =guiText.fontSize;
        pixX =guiText.pixelOffset.x;
        pixY =guiText.pixelOffset.y;
    }

    public void Update ()
    {
        fontResize();
    }

    public void fontResize ()
    {
        float screenW =Screen.width;
        float screenH =Screen.height;

        var proW =fixWidth / screenW; 
        var proH =fixHeight / screenH;
        var persentW =100.0f / proW;
        var persentH =100.0f / proH;

        float persent;
        
        // For example, a 1280x720 landscape screen gives proH about 1.578 and persentH about 63.4,
        // so a stored size of 40 becomes 25 after truncation.
        if (screenW < screenH)
        {
            persent =persentW * corTall; 

        }
        else
        {
            persent =persentH * corWide;
        }


        
        // Truncation to int can reduce a small font size to 0 on small screens.
        var fontSize =(int)(fixFontSize *(persent /100));


        var pixX =(int)(this.pixX * (persent /100));

        var pixY =(int)(this.pixY * (persent /100));


        guiText.fontSize =fontSize;
        // pixelOffset is a struct property, so it is copied, edited and assigned back; setting its
        // fields directly on the property would not compile.
        var offset =guiText.pixelOffset;
        offset.x =pixX;
        offset.y =pixY;
        guiText.pixelOffset =offset;



    }
}
