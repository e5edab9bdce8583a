using UnityEngine;

// The left toe's hit check: the left leg's, under the toe's name.
public class body_hanteiLL : body_hantei { }
