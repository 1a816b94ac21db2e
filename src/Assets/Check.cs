/*
 * Checks and highlights a board stored in int[,] field, where rows 1 to 6 each hold 16 cells read
 * as a 4x4 face and 0 or less means empty. Field2ring rebuilds three sets of four 16-cell rings
 * from the faces. GetCoord names the two rings through a given face cell, and GetRing copies them
 * out for Sucube_test. The other tests check single faces, the whole board or a stored solution,
 * while Show_Images and the Off/Select helpers switch highlight images. Face 7 is handled as face
 * 4 in reverse cell order.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

class Check {

  /// <summary>
  /// Each ring row r holds 16 values, four from each of four faces in segments 0-3, 4-7, 8-11 and
  /// 12-15. ring1 row r joins row r of faces 1 to 4. ring2 row r joins column r of faces 5, 2 and 6
  /// read bottom to top, then column 3-r of face 4 read top down. ring3 row r joins column r of
  /// face 1 bottom up, row r of face 6, column 3-r of face 3 top down, and row 3-r of face 5
  /// reversed.
  /// </summary>
  public static void Field2ring(int[,] field, ref int[,] ring1, ref int[,] ring2, ref int[,] ring3) {
    for(int i=0; i<4; i++) {
      ring1[0,i] = field[1, i];
      ring1[0,i+4] = field[2, i];
      ring1[0,i+8] = field[3, i];
      ring1[0,i+12] = field[4, i];
      ring1[1,i] = field[1, i+4];
      ring1[1,i+4] = field[2, i+4];
      ring1[1,i+8] = field[3, i+4];
      ring1[1,i+12] = field[4, i+4];
      ring1[2,i] = field[1, i+8];
      ring1[2,i+4] = field[2, i+8];
      ring1[2,i+8] = field[3, i+8];
      ring1[2,i+12] = field[4, i+8];
      ring1[3,i] = field[1, i+12];
      ring1[3,i+4] = field[2, i+12];
      ring1[3,i+8] = field[3, i+12];
      ring1[3,i+12] = field[4, i+12];

      ring2[0,i] = field[5, 12-4*i];
      ring2[0,i+4] = field[2, 12-4*i];
      ring2[0,i+8] = field[6, 12-4*i];
      ring2[0,i+12] = field[4, 3+4*i];
      ring2[1,i] = field[5, 13-4*i];
      ring2[1,i+4] = field[2, 13-4*i];
      ring2[1,i+8] = field[6, 13-4*i];
      ring2[1,i+12] = field[4, 2+4*i];
      ring2[2,i] = field[5, 14-4*i];
      ring2[2,i+4] = field[2, 14-4*i];
      ring2[2,i+8] = field[6, 14-4*i];
      ring2[2,i+12] = field[4, 1+4*i];
      ring2[3,i] = field[5, 15-4*i];
      ring2[3,i+4] = field[2, 15-4*i];
      ring2[3,i+8] = field[6, 15-4*i];
      ring2[3,i+12] = field[4, 4*i];

      ring3[0,i] = field[1, 12-4*i];
      ring3[0,i+4] = field[6, i];
      ring3[0,i+8] = field[3, 3+4*i];
      ring3[0,i+12] = field[5, 15-i];
      ring3[1,i] = field[1, 13-4*i];
      ring3[1,i+4] = field[6, i+4];
      ring3[1,i+8] = field[3, 2+4*i];
      ring3[1,i+12] = field[5, 11-i];
      ring3[2,i] = field[1, 14-4*i];
      ring3[2,i+4] = field[6, i+8];
      ring3[2,i+8] = field[3, 1+4*i];
      ring3[2,i+12] = field[5, 7-i];
      ring3[3,i] = field[1, 15-4*i];
      ring3[3,i+4] = field[6, i+12];
      ring3[3,i+8] = field[3, 4*i];
      ring3[3,i+12] = field[5, 3-i];
    }
  }

  /// <summary>
  /// fieldPosition 0-15 splits into row /4 and column %4. Index 0 gets the ring along one axis and
  /// index 1 the other, each as a direction 1-3 and a row 0-3 of the Field2ring arrays. Face
  /// numbers outside 1-7 leave both arrays untouched.
  /// </summary>
  public static void GetCoord(int fieldNumber, int fieldPosition, ref int[] ringDirection, ref int[] ringNumber) {
    if (fieldNumber >= 1 && fieldNumber <= 4) {
      ringDirection[0] = 1;
      ringNumber[0] = fieldPosition / 4;
      if (fieldNumber == 1) { ringDirection[1] = 3; ringNumber[1] = fieldPosition % 4; }
      if (fieldNumber == 2) { ringDirection[1] = 2; ringNumber[1] = fieldPosition % 4; }
      // Face 3 enters ring3 through column 3-r, so column c maps back to row 3-c; position 6
      // (column 2) gives ring3 row 1.
      if (fieldNumber == 3) { ringDirection[1] = 3; ringNumber[1] = 3 - fieldPosition % 4; }
      if (fieldNumber == 4) { ringDirection[1] = 2; ringNumber[1] = 3 - fieldPosition % 4; }
    }
    if (fieldNumber >= 5 && fieldNumber <= 7) {
      ringDirection[0] = 2;
      ringNumber[0] = fieldPosition % 4;
      if (fieldNumber == 5) { ringDirection[1] = 3; ringNumber[1] = 3 - fieldPosition / 4; }
      if (fieldNumber == 6) { ringDirection[1] = 3; ringNumber[1] = fieldPosition / 4; }
      // Position p on face 7 is cell 15-p of face 4, whose row is 3-p/4; for example p=2 gives
      // ring1 row 3.
      if (fieldNumber == 7) { ringDirection[1] = 1; ringNumber[1] = 3 - fieldPosition / 4; }
    }
  }

  public static void GetRing(ref int[] code1, ref int[] code2, int[,] ring1, int[,] ring2, int[,] ring3,
    int[] ringDirection, int[] ringNumber) {

    // A direction other than 1-3 leaves that code array unchanged.
    if (ringDirection[0] == 1) { for(int i=0; i<16; i++) code1[i] = ring1[ringNumber[0], i]; };
    if (ringDirection[0] == 2) { for(int i=0; i<16; i++) code1[i] = ring2[ringNumber[0], i]; };
    if (ringDirection[0] == 3) { for(int i=0; i<16; i++) code1[i] = ring3[ringNumber[0], i]; };

    if (ringDirection[1] == 1) { for(int i=0; i<16; i++) code2[i] = ring1[ringNumber[1], i]; };
    if (ringDirection[1] == 2) { for(int i=0; i<16; i++) code2[i] = ring2[ringNumber[1], i]; };
    if (ringDirection[1] == 3) { for(int i=0; i<16; i++) code2[i] = ring3[ringNumber[1], i]; };
  }

  /// <summary>
  /// Returns 0 if any value 1-16 repeats, 2 if there is no repeat and the sum is 136 (1+2+...+16),
  /// and 1 otherwise; distinct values with two empty cells sum below 136 and give 1.
  /// </summary>
  public static int Sucube_test(int[] code) {
    int i, j, k;
    for(i=1; i<=16; i++) {
      k = 0;
      for(j=0; j<16; j++)
        if (code[j] == i) {
          k++;
          if (k > 1) {
	    return 0;
          }
        }
    }
    k = 0;
    for(j=0; j<16; j++)k += code[j];
    if (k == 136) return 2;
    return 1;
  }

  /// <summary>
  /// Returns 0 if any filled cell on faces 1-6 differs from the absolute value of the matching
  /// solution cell, else 1; empty cells never count against it.
  /// </summary>
  public static int Sucube_test_solution(int[,] field, int[,] fieldSolution) {
    int i, j;
    int test = 1;
    for(i=1; i<7; i++)
      for(j=0; j<16; j++) 
        if (field[i,j] > 0 && field[i,j] != Math.Abs(fieldSolution[i,j])) {
          test = 0;
	  break;
        }	
    return test;
  }

  /// <summary>
  /// Runs the Sucube_test check on one face; face 7 is checked through face 4.
  /// </summary>
  public static int Sucube_test_field(int[,] field, int fieldNumber) {
    int i, j, k;
    int number = fieldNumber;
    if (number == 7)
      number = 4;
    for(i=1; i<=16; i++) {
      k = 0;
      for(j=0; j<16; j++)
        if (field[number, j] == i) {
          k++;
          if (k > 1) {
	    return 0;
          }
        }
    }
    k = 0;
    for(j=0; j<16; j++)k += field[number, j];
    if (k == 136) return 2;
    return 1;
  }

  /// <summary>
  /// True only when all six faces score 2.
  /// </summary>
  public static bool Sucube_finished(int[,] field) {
    int i;
    int test = 0;
    for(i=1; i<7; i++)
      if (Sucube_test_field(field, i) == 2)
        test++;
    if (test == 6) return true;
    return false;
  }

  /// <summary>
  /// For each of the two rings, lights strip images 1-8 on the faces it crosses, and for direction
  /// 3 also four curves. contrast shifts curves by 16, so row 3 reaches curve 3+13+16 = 32, the
  /// last one Images_Off clears.
  /// </summary>
  public static void Show_Images(int[] ringDirection, int[] ringNumber, Image[] imagesField1, Image[] imagesField2,
    Image[] imagesField3, Image[] imagesField4, Image[] imagesField5, Image[] imagesField6, Image[] imagesField7,
    Image[] curves, bool contrast) { // 3 curve
    Images_Off(imagesField1, imagesField2, imagesField3, imagesField4, imagesField5, imagesField6, imagesField7, curves);
    int i;
    int add = 0;
    if (contrast == true)add = 16;
    for(i=0; i<2; i++) {
      if (ringDirection[i] == 1) {
        imagesField1[ringNumber[i]+1].enabled = true;
        imagesField2[ringNumber[i]+1].enabled = true;
        imagesField3[ringNumber[i]+1].enabled = true;
        imagesField4[ringNumber[i]+1].enabled = true;
        // Face 7 runs reversed, so row 0 lights its image 4.
        imagesField7[4-ringNumber[i]].enabled = true;
      } else if (ringDirection[i] == 2) {
        imagesField5[ringNumber[i]+5].enabled = true;
        imagesField2[ringNumber[i]+5].enabled = true;
        imagesField6[ringNumber[i]+5].enabled = true;
        imagesField7[ringNumber[i]+5].enabled = true;
        imagesField4[8-ringNumber[i]].enabled = true;
      } else if (ringDirection[i] == 3) {
        imagesField1[ringNumber[i]+5].enabled = true;
        imagesField6[ringNumber[i]+1].enabled = true;
        imagesField3[8-ringNumber[i]].enabled = true;
        imagesField5[4-ringNumber[i]].enabled = true;
        curves[ringNumber[i]+1+add].enabled = true;
        curves[ringNumber[i]+5+add].enabled = true;
        curves[ringNumber[i]+9+add].enabled = true;
        curves[ringNumber[i]+13+add].enabled = true;
      }
    }
  }

  public static void Images_Off(Image[] imagesField1, Image[] imagesField2,
    Image[] imagesField3, Image[] imagesField4, Image[] imagesField5, Image[] imagesField6, Image[] imagesField7,
    Image[] curves) {
    // Indices 1-8 cover every strip index Show_Images uses: +1 gives 1-4 and +5 gives 5-8.
    for(int i=1; i<9; i++) {
      imagesField1[i].enabled = false;
      imagesField2[i].enabled = false;
      imagesField3[i].enabled = false;
      imagesField4[i].enabled = false;
      imagesField5[i].enabled = false;
      imagesField6[i].enabled = false;
      imagesField7[i].enabled = false;
    }
    for(int i=0; i<33; i++)
      curves[i].enabled = false;
  }

  public static void Select_Off(Image[] imagesSelect) {
    for(int i=1; i<9; i++) imagesSelect[i].enabled = false;
  }

  public static void Select_Reverse(Image[] imagesSelect) {
    for(int i=1; i<5; i++) imagesSelect[i].enabled = true;
  }
}
