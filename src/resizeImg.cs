/*
 * Scales a GUI texture's pixel inset every frame against a 640x1136 reference screen. Start
 * records the original inset once, and imgResize rescales from those stored values, so the result
 * never compounds across frames.
 */
using UnityEngine;

public class resizeImg : MonoBehaviour
{
    public float fixWidth=640;
    public float fixHeight=1136;
    public float corTall=1;
    public float corWide=1;
    public float imgW;
    public float imgH;
    public float imgX;
    public float imgY;

    public void Start ()
    {
        imgX=guiTexture.pixelInset.x;
        imgY=guiTexture.pixelInset.y;
        imgW=guiTexture.pixelInset.width;
        imgH=guiTexture.pixelInset.height;
    }

    public void Update ()
    {
        imgResize();
    }

    public void imgResize ()
    {
        float screenW =Screen.width;
        float screenH =Screen.height;

        var proW =fixWidth / screenW; 
        var proH =fixHeight / screenH;
        var persentW =100.0f / proW;
        var persentH =100.0f / proH;

        float persent;



        // Portrait screens scale by width; landscape or square screens scale by height. For
        // example, a 320-wide portrait screen gives proW 2 and persentW 50, which halves the inset
        // when corTall is 1.
        if (screenW < screenH)
        {
            persent =persentW * corTall; 

        }
        else
        {
            persent =persentH * corWide;
        }


        
        // The int casts truncate, so fractional pixels are dropped.
        var pixSizeW =(int)(imgW *(persent /100));

        var pixSizeH =(int)(imgH * (persent /100));

        var pixX =(int)(imgX * (persent /100));

        var pixY =(int)(imgY * (persent /100));

        guiTexture.pixelInset =new Rect(pixX,pixY, pixSizeW, pixSizeH);


    }
}
