/*
 * Drives the per-cell images and labels of the seven face grids. Each face's Image array holds 16
 * blocks of 33, one per cell, starting at index 20. Index 20+33*cell-1 is the cell background, the
 * next 16 images are dots, and the 16 after those are numbers. DotEnables and DotReset prepare
 * these blocks, DotSet shows them from a bool table, and UnBold, AllSix and InitNumbers reset
 * styles and fill labels from field. Face 7 always shows face 4 in reverse cell order.
 */
using UnityEngine;
using UnityEngine.UI;

class Dots {

  public static void DotEnables(Image[] imagesField1, Image[] imagesField2, Image[] imagesField3, Image[] imagesField4, 
    Image[] imagesField5, Image[] imagesField6, Image[] imagesField7) {
    // i takes 20, 53, ..., 515, the 16 block starts; j 0-31 spans dots and numbers, so each array
    // needs at least 547 entries.
    for(int i=20; i<532; i+=33) {
      for(int j=0; j<32; j++) {
        imagesField1[i+j].enabled = true;
        imagesField2[i+j].enabled = true;
        imagesField3[i+j].enabled = true;
        imagesField4[i+j].enabled = true;
        imagesField5[i+j].enabled = true;
        imagesField6[i+j].enabled = true;
        imagesField7[i+j].enabled = true;
      }
    }
  }

  /// <summary>
  /// Deactivates the game objects of the same 32 images per cell, whereas DotEnables sets only the
  /// Image component flag; Unity draws an image only when both are on.
  /// </summary>
  public static void DotReset(Image[] imagesField1, Image[] imagesField2, Image[] imagesField3, 
    Image[] imagesField4, Image[] imagesField5, Image[] imagesField6, Image[] imagesField7) {
    for(int i=20; i<532; i+=33) {
      for(int j=0; j<32; j++) {
        imagesField1[i+j].gameObject.SetActive(false);
        imagesField2[i+j].gameObject.SetActive(false);
        imagesField3[i+j].gameObject.SetActive(false);
        imagesField4[i+j].gameObject.SetActive(false);
        imagesField5[i+j].gameObject.SetActive(false);
        imagesField6[i+j].gameObject.SetActive(false);
        imagesField7[i+j].gameObject.SetActive(false);
      }
    }
  }

  /// <summary>
  /// value[face, cell, k] drives both dot k and number k of a cell, each section only when its show
  /// flag is set. A section whose flag is off keeps its earlier state.
  /// </summary>
  public static void DotSet(bool[,,] value, bool showDots, bool showNumbers, Image[] imagesField1, Image[] imagesField2,
    Image[] imagesField3, Image[] imagesField4, Image[] imagesField5, Image[] imagesField6, Image[] imagesField7) {
    for(int i=0; i<16; i++) {
      for(int j=0; j<16; j++) {
        if (showDots) {
          int ii = i * 33 + 20;
          imagesField1[ii+j].gameObject.SetActive(value[1, i, j]);
          imagesField2[ii+j].gameObject.SetActive(value[2, i, j]);
          imagesField3[ii+j].gameObject.SetActive(value[3, i, j]);
          imagesField4[ii+j].gameObject.SetActive(value[4, i, j]);
          imagesField5[ii+j].gameObject.SetActive(value[5, i, j]);
          imagesField6[ii+j].gameObject.SetActive(value[6, i, j]);
          // Face 7 cell i mirrors face 4 cell 15-i, so cell 0 shows face 4 cell 15.
          imagesField7[ii+j].gameObject.SetActive(value[4, 15-i, j]);
        }
        if (showNumbers) {
          // Number images start 16 past the dots: cell 1, mark 2 lands at 1*33+20+16+2 = 71.
          int ii = i * 33 + 20 + 16;
          imagesField1[ii+j].gameObject.SetActive(value[1, i, j]);
          imagesField2[ii+j].gameObject.SetActive(value[2, i, j]);
          imagesField3[ii+j].gameObject.SetActive(value[3, i, j]);
          imagesField4[ii+j].gameObject.SetActive(value[4, i, j]);
          imagesField5[ii+j].gameObject.SetActive(value[5, i, j]);
          imagesField6[ii+j].gameObject.SetActive(value[6, i, j]);
          imagesField7[ii+j].gameObject.SetActive(value[4, 15-i, j]);
        }
      }
    }
  }

  public static void UnBold(int[,] field, Text[] buttonsField1, Text[] buttonsField2, Text[] buttonsField3, Text[] buttonsField4,
    Text[] buttonsField5, Text[] buttonsField6, Text[] buttonsField7, Text[] buttonsSelect, 
    Image[] imagesField1, Image[] imagesField2, Image[] imagesField3, Image[] imagesField4, Image[] imagesField5,
    Image[] imagesField6, Image[] imagesField7, Image[] imagesSelect) {
    // Resets every face cell and select button to normal 30-point text on a white background.
    // AllSix runs inside the loop, so its green colouring ends up over the black set here.
    for(int i=0; i<16; i++) {
      buttonsField1[i].fontStyle = FontStyle.Normal;
      buttonsField1[i].fontSize = 30;
      imagesField1[20+i*33-1].color = Color.white;

      buttonsField2[i].fontStyle = FontStyle.Normal;
      buttonsField2[i].fontSize = 30;
      imagesField2[20+i*33-1].color = Color.white;

      buttonsField3[i].fontStyle = FontStyle.Normal;
      buttonsField3[i].fontSize = 30;
      imagesField3[20+i*33-1].color = Color.white;

      buttonsField4[i].fontStyle = FontStyle.Normal;
      buttonsField4[i].fontSize = 30;
      imagesField4[20+i*33-1].color = Color.white;

      buttonsField5[i].fontStyle = FontStyle.Normal;
      buttonsField5[i].fontSize = 30;
      imagesField5[20+i*33-1].color = Color.white;

      buttonsField6[i].fontStyle = FontStyle.Normal;
      buttonsField6[i].fontSize = 30;
      imagesField6[20+i*33-1].color = Color.white;

      buttonsField7[15-i].fontStyle = FontStyle.Normal;
      buttonsField7[15-i].fontSize = 30;
      imagesField7[20+(15-i)*33-1].color = Color.white;

      buttonsSelect[i].fontStyle = FontStyle.Normal;
      buttonsSelect[i].fontSize = 30;
      buttonsSelect[i].color = Color.black;
      imagesSelect[19+i].color = Color.white;
      AllSix(field, buttonsSelect);
    }
  }

  /// <summary>
  /// Select button i turns green only when value i+1 occurs exactly six times across faces 1-6; a
  /// value placed five times, or seven times through a repeat, stays black.
  /// </summary>
  public static void AllSix(int[,] field, Text[] buttonsSelect) {
    int i, j, n;
    Color green2 = new Color32(0, 195, 26, 255);

    for(i=0; i<16; i++) {
      n = 0;
      for(j=1; j<7; j++)
        for(int k=0; k<16; k++)
          if (field[j, k] == i+1)
            n++;
      if (n == 6) { // alle sechs vorhanden
        buttonsSelect[i].color = green2;
      } else {
        buttonsSelect[i].color = Color.black;
      }
    }
  }

  /// <summary>
  /// Labels select buttons 1-16 and writes each face value: cells of 0 or less get an empty blue
  /// label, filled cells show the number in black. Face 7 takes face 4's value at cell 15-i.
  /// </summary>
  public static void InitNumbers(int[,] field, Text[] buttonsField1, Text[] buttonsField2, Text[] buttonsField3, Text[] buttonsField4, 
    Text[] buttonsField5, Text[] buttonsField6, Text[] buttonsField7, Text[] buttonsSelect) {
    for(int i=0; i<16; i++) {
      buttonsSelect[i].text = (i+1).ToString();
      int n = field[1, i];
      string s;
      if (n > 0) {
        s = n.ToString();
        buttonsField1[i].color = Color.black;
      } else {
        s = string.Empty;
        buttonsField1[i].color = Color.blue;
      }
      buttonsField1[i].text = s;
      n = field[2, i];
      if (n > 0) {
        s = n.ToString();
        buttonsField2[i].color = Color.black;
      } else {
        s = string.Empty;
        buttonsField2[i].color = Color.blue;
      }
      buttonsField2[i].text = s;
      n = field[3, i];
      if (n > 0) {
        s = n.ToString();
        buttonsField3[i].color = Color.black;
      } else {
        s = string.Empty;
        buttonsField3[i].color = Color.blue;
      }
      buttonsField3[i].text = s;
      n = field[4, i];
      if (n > 0) {
        s = n.ToString();
        buttonsField4[i].color = Color.black;
        buttonsField7[15-i].color = Color.black;
      } else {
        s = string.Empty;
        buttonsField4[i].color = Color.blue;
        buttonsField7[15-i].color = Color.blue;
      }
      buttonsField4[i].text = s;
      buttonsField7[15-i].text = s;
      n = field[5, i];
      if (n > 0) {
        s = n.ToString();
        buttonsField5[i].color = Color.black;
      } else {
        s = string.Empty;
        buttonsField5[i].color = Color.blue;
      }
      buttonsField5[i].text = s;
      n = field[6, i];
      if (n > 0) {
        s = n.ToString();
        buttonsField6[i].color = Color.black;
      } else {
        s = string.Empty;
        buttonsField6[i].color = Color.blue;
      }
      buttonsField6[i].text = s;
    }
  }
}
