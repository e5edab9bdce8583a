using UnityEngine;

// The right toe's hit check: the right leg's, under the toe's name.
public class body_hanteiRR : body_hanteiR { }
