/*
 * Builds delegate types and small invoker types at run time inside one in-memory dynamic module,
 * which the constructor creates and every later call shares. GetOrCreateDelegateType turns a
 * return type and parameter types into a name string and looks it up in a Hashtable, so each
 * distinct name is emitted only once. CreateInvoker emits a new type on every call; its instance
 * holds a DynamicMethod and a Type and hands both to DynamicMethod.CreateDelegate when its one
 * method runs.
 */
using System;
using System.Reflection;
using System.Reflection.Emit;
using System.Text;
using System.Collections;

		internal sealed class DelegateFactory
		{
			/// <summary>This constructor creates a transient dynamic module, in order to build the new type into the RAM.</summary>
			public DelegateFactory ()
			{
				string assemblyNameText;
				AssemblyName assemblyName;
				AssemblyBuilder assemblyBuilder;
				Type[] parameterTypes;
				MethodInfo defineDynamicAssembly;

				typeTable = new Hashtable();

				//Make a ModuleBuilder used to define new types. We define a transient module, to prevent saving this stuff.
				assemblyNameText = Guid.NewGuid().ToString ();
				assemblyName = new AssemblyName(assemblyNameText);
				assemblyName.Version = new Version(1, 0, 0, 0);
				parameterTypes = new Type[] { typeof (AssemblyName), typeof (AssemblyBuilderAccess) };
				// The static DefineDynamicAssembly overload is looked for on AssemblyBuilder first
				// and on AppDomain second, so whichever of the two the runtime offers is the one
				// used.
				defineDynamicAssembly = typeof (AssemblyBuilder).GetMethod ("DefineDynamicAssembly", parameterTypes);
				if (defineDynamicAssembly == null)
				{
					defineDynamicAssembly = typeof (AppDomain).GetMethod("DefineDynamicAssembly", parameterTypes);
				}
				// AssemblyBuilderAccess.Run keeps the assembly in memory only, so it can be
				// executed but not saved.
				assemblyBuilder = (AssemblyBuilder)defineDynamicAssembly.Invoke(AppDomain.CurrentDomain, new object[] { assemblyName, AssemblyBuilderAccess.Run});
				// The GUID string names both the assembly and its module, so each factory gets its
				// own module.
				moduleBuilder = assemblyBuilder.DefineDynamicModule (assemblyNameText);

				//Keep this Module instance to speed up retrieve.
				RuntimeModule = moduleBuilder.Assembly.GetModules()[0];
			}


			internal Type GetOrCreateDelegateType (DelegateKeyHolder keyHolder, CoreTypeAnchor anchor)
			{
				Type returnType;


				// The name is computed once and kept on the key holder, so later calls with the
				// same holder skip building the string.
				if (keyHolder.Cache == null)
				{
					keyHolder.Cache = MultiDelegateNiceName(anchor.ClosureType, anchor.ParameterTypes);
				}

				// A Hashtable indexer returns null for a missing key, which is what sends the
				// first request for a name into type creation.
				returnType = (Type)typeTable[keyHolder.Cache];
				if (returnType == null)
				{
					returnType = MultiDelegateTips(keyHolder.Cache, anchor.ClosureType, anchor.ParameterTypes);
					// Storing the new type under its name matters because DefineType is given that
					// same name, and a second type with it in the same module would not be
					// allowed.
					typeTable[keyHolder.Cache] = returnType;
				}

				return returnType;
			}



			internal object CreateInvoker (DynamicMethod dynamicMethod, Type returnType)
			{
				string guidText;
				TypeBuilder typeBuilder;

				FieldBuilder storedDynamicMethodField;
				FieldBuilder storedReturnTypeField;
				MethodAttributes constructorMethodAttributes;
				ConstructorBuilder constructorBuilder;
				ILGenerator constructorIlGenerator;
				ConstructorInfo baseConstructorInfo;
				MethodInfo fastDelegateCreateMethod;

				Type dynamicClosureType;
				object result;



				//Create a new TypeBuilder to generate a byte code
				guidText = Guid.NewGuid().ToString();
				// A fresh GUID name gives each call its own type, so these types are never shared
				// or cached.
				typeBuilder = moduleBuilder.DefineType (guidText, TypeAttributes.Sealed | TypeAttributes.Public | TypeAttributes.AutoClass, typeof (object));

				//Type(s)
				Type dynamicMethodType = typeof (DynamicMethod);
				Type returnTypeType = typeof (Type);

				//Field(s)
				storedDynamicMethodField = typeBuilder.DefineField (guidText.Substring (0, 4), dynamicMethodType, FieldAttributes.Private);
				storedReturnTypeField = typeBuilder.DefineField (guidText.Substring (4, 4), returnTypeType, FieldAttributes.Private);

				//Constructor
				constructorMethodAttributes = MethodAttributes.Family | MethodAttributes.FamANDAssem | MethodAttributes.HideBySig;
				constructorBuilder = typeBuilder.DefineConstructor (constructorMethodAttributes, CallingConventions.Standard, new Type[] {typeof (DynamicMethod), typeof (Type)});
				constructorIlGenerator = constructorBuilder.GetILGenerator();
				// The constructor calls object's constructor, then stores argument one in the
				// DynamicMethod field and argument two in the Type field.
				constructorIlGenerator.Emit (OpCodes.Ldarg_0);
				baseConstructorInfo = typeof (object).GetConstructor (BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[0], null);
				constructorIlGenerator.Emit (OpCodes.Call, baseConstructorInfo);
				constructorIlGenerator.Emit (OpCodes.Ldarg_0);
				constructorIlGenerator.Emit (OpCodes.Ldarg_1);
				constructorIlGenerator.Emit (OpCodes.Stfld, storedDynamicMethodField);
				constructorIlGenerator.Emit (OpCodes.Ldarg_0);
				constructorIlGenerator.Emit (OpCodes.Ldarg_2);
				constructorIlGenerator.Emit (OpCodes.Stfld, storedReturnTypeField);
				constructorIlGenerator.Emit (OpCodes.Ret);

				//Method
				MethodBuilder methodBuilder = typeBuilder.DefineMethod (dynamicMethod.Name, MethodAttributes.HideBySig | MethodAttributes.Family | MethodAttributes.FamANDAssem, typeof (Delegate), new Type[] {typeof (object)});
				ILGenerator ilGenerator = methodBuilder.GetILGenerator();
				fastDelegateCreateMethod = typeof (DynamicMethod).GetMethod ("CreateDelegate", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance, null, new Type[] {typeof (Type), typeof (object)}, null);
				// The method loads both stored fields and its own object argument, then makes a
				// virtual call to CreateDelegate(Type, object), so the argument becomes the target
				// that the new delegate is bound to.
				ilGenerator.Emit (OpCodes.Ldarg_0);
				ilGenerator.Emit (OpCodes.Ldfld, storedDynamicMethodField);
				ilGenerator.Emit (OpCodes.Ldarg_0);
				ilGenerator.Emit (OpCodes.Ldfld, storedReturnTypeField);
				ilGenerator.Emit (OpCodes.Ldarg_1);
				ilGenerator.Emit (OpCodes.Callvirt, fastDelegateCreateMethod);
				ilGenerator.Emit (OpCodes.Ret);

				//Create instance
				dynamicClosureType = typeBuilder.CreateType();
				// The constructor arguments are passed in the same order it stores them: the
				// DynamicMethod, then the Type.
				result = Activator.CreateInstance (dynamicClosureType, new object[] {dynamicMethod, returnType});
				return result;
			}

			/// <summary>This method creates a delegate type.</summary>
			private Type MultiDelegateTips (string delegateCompleteName, Type returnType, Type[] parameters)
			{
				TypeBuilder multiDelegateType;
				// Deriving from MulticastDelegate makes the emitted type a delegate type; neither
				// its constructor nor Invoke gets an IL body here, and both only have
				// implementation flags set.
				multiDelegateType = moduleBuilder.DefineType (delegateCompleteName, TypeAttributes.Public | TypeAttributes.Sealed | TypeAttributes.AutoClass, typeof (MulticastDelegate));
				ConstructorBuilder invokeMethodBuilder = multiDelegateType.DefineConstructor (MethodAttributes.Family | MethodAttributes.FamANDAssem | MethodAttributes.HideBySig | MethodAttributes.RTSpecialName, CallingConventions.Standard, new Type[] {typeof (object), typeof (IntPtr)});
				invokeMethodBuilder.SetImplementationFlags (MethodImplAttributes.CodeTypeMask);
				MethodBuilder constructorBuilder = multiDelegateType.DefineMethod ("Invoke", MethodAttributes.Family | MethodAttributes.FamANDAssem | MethodAttributes.Virtual | MethodAttributes.HideBySig | MethodAttributes.VtableLayoutMask, returnType, parameters);
				constructorBuilder.SetImplementationFlags (MethodImplAttributes.CodeTypeMask);
				Type returnMyType = multiDelegateType.CreateType();
				return returnMyType;
			}


			private static string MultiDelegateNiceName (Type returnType, Type[] parameterTypes)
			{
				string returnValue;
				StringBuilder stringBuilder;
				Type[] byTypeSet = parameterTypes;
				if (byTypeSet.Length != 0)
				{
					stringBuilder = new StringBuilder();
					if (returnType != null)
					{
						stringBuilder.Append (returnType.FullName);
					}
					stringBuilder.Append ("@");
					Type[] byType = byTypeSet;
					int pmax = byType.Length;
					for (int p = 0; p < pmax; p++)
					{
						Type oneType = byType[p];
						stringBuilder.Append (oneType.FullName);
					}
					returnValue = stringBuilder.ToString();
				}
				else
				{
					if (returnType == null)
					{
						returnValue = "@";
					}
					else
					{
						returnValue = returnType.FullName + "@";
					}
				}

				return returnValue;
			}





			/// <summary>
			/// Maps each name string from MultiDelegateNiceName to the delegate type emitted for
			/// it.
			/// </summary>
			private Hashtable typeTable;
			/// <summary>
			/// The first module of the dynamic assembly, kept after construction so callers can
			/// read it without asking the assembly again.
			/// </summary>
			public Module RuntimeModule;
			private ModuleBuilder moduleBuilder;
		}
