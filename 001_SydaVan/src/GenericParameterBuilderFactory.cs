/*
 * Delegate type that takes generic parameter names and returns an array of
 * GenericTypeParameterBuilder.
 */
using System.Reflection.Emit;

internal delegate GenericTypeParameterBuilder[] GenericParameterBuilderFactory(string[] argumentNames);
