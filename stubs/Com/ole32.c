/*
 * Stand-in for Windows' COM runtime (ole32.dll) under Mono: CoCreateInstance, which Mono's
 * Activator.CreateInstance of a COM type calls. Mono finds this library as libole32.dll.so through
 * LD_LIBRARY_PATH. The class is created by the managed stand-in ComStandIns.dll beside this file:
 * its ComClasses.Create(clsid) runs through Mono's embedding API in the calling domain and returns
 * the IUnknown of the component registered for that CLSID. A failing HRESULT would abort Mono, so
 * this always answers S_OK; an unregistered CLSID gets an object without the component's
 * interfaces.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdint.h>
#include <stdio.h>
#include <string.h>

typedef struct { uint32_t data1; uint16_t data2, data3; uint8_t data4[8]; } GUID;

#define MONO(ret, name, args) typedef ret (*name##_fn) args; static name##_fn name;
MONO(void *, mono_domain_get, (void))
MONO(void *, mono_domain_assembly_open, (void *domain, const char *path))
MONO(void *, mono_assembly_get_image, (void *assembly))
MONO(void *, mono_class_from_name, (void *image, const char *ns, const char *name))
MONO(void *, mono_class_get_method_from_name, (void *klass, const char *name, int params))
MONO(void *, mono_string_new, (void *domain, const char *text))
MONO(void *, mono_runtime_invoke, (void *method, void *obj, void **params, void **exc))
MONO(void *, mono_object_unbox, (void *obj))

#define BIND(name) name = (name##_fn)dlsym(RTLD_DEFAULT, #name)

int32_t CoCreateInstance(const GUID *clsid, void *outer, uint32_t context, const GUID *iid, void **result)
{
	Dl_info self;
	char path[4096], text[40];
	void *domain, *klass, *args[1], *exc = 0, *created;
	char *slash;

	BIND(mono_domain_get); BIND(mono_domain_assembly_open); BIND(mono_assembly_get_image);
	BIND(mono_class_from_name); BIND(mono_class_get_method_from_name); BIND(mono_string_new);
	BIND(mono_runtime_invoke); BIND(mono_object_unbox);

	dladdr((void *)CoCreateInstance, &self);
	snprintf(path, sizeof(path) - 20, "%s", self.dli_fname);
	slash = strrchr(path, '/');
	strcpy(slash ? slash + 1 : path, "ComStandIns.dll");
	snprintf(text, sizeof(text), "%08x-%04x-%04x-%02x%02x-%02x%02x%02x%02x%02x%02x",
		clsid->data1, clsid->data2, clsid->data3, clsid->data4[0], clsid->data4[1], clsid->data4[2],
		clsid->data4[3], clsid->data4[4], clsid->data4[5], clsid->data4[6], clsid->data4[7]);

	domain = mono_domain_get();
	klass = mono_class_from_name(mono_assembly_get_image(mono_domain_assembly_open(domain, path)),
		"ComStandIns", "ComClasses");
	args[0] = mono_string_new(domain, text);
	created = mono_runtime_invoke(mono_class_get_method_from_name(klass, "Create", 1), 0, args, &exc);
	*result = *(void **)mono_object_unbox(created);
	return 0;
}
