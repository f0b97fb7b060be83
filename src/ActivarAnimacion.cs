/*
 * Copies GameController's parar flag into the Animator's "Walk" bool each frame, so the character
 * walks while parar is false.
 */
using UnityEngine;
using System.Collections.Generic;//Necesario

public class ActivarAnimacion : MonoBehaviour
{
    public Animator m_Animator;
    public GameController llego;

    void Start()
    {
        m_Animator = GetComponent<Animator>();
    }

    void Update()
    {
        if (!llego.parar)
        {
            m_Animator.SetBool("Walk", true);
        }
        if (llego.parar)
        {
            m_Animator.SetBool("Walk", false);
        }
    }
}
